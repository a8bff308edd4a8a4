// Stand-in for Unity 4: the engine's scene and frame loop (Awake, OnEnable, Start, FixedUpdate, Update,
// Invoke timers, LateUpdate, destruction at the end of the frame, messages found by name).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityStandIn
{
	/// <summary>
	/// Keeps the scene's objects, components and pending Invoke timers in static lists and drives
	/// their messages: Send finds a method by name and argument count through reflection, caching
	/// the lookup per type and name. Components made during Load wait in the loading list and wake
	/// together once the build ends; otherwise AddComponent, Clone and activation changes wake them
	/// at once with Awake and OnEnable. Frame advances audio, starts what has not started, then
	/// runs FixedUpdate, Update, due Invoke timers, animation and LateUpdate. EndOfFrame then
	/// carries out the Destroy calls queued during the frame, sending OnDisable and OnDestroy
	/// before removing the objects.
	/// </summary>
	static class Scene
	{
		internal class Invocation { public MonoBehaviour target; public string method; public float at; }

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Component> components = new List<Component>();
		internal static List<Invocation> invokes = new List<Invocation>();
		static List<Object> doomed = new List<Object>();
		static int nextOrder;
		internal static List<Component> loading;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static void Reset()
		{
			objects.Clear(); components.Clear(); invokes.Clear(); doomed.Clear();
		}

		internal static Type FindType(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(name) ?? a.GetType("UnityEngine." + name);
				if (t != null && typeof(Component).IsAssignableFrom(t)) return t;
			}
			throw new ArgumentException("no component class " + name);
		}

		static MethodInfo Method(Type type, string name, int args)
		{
			MethodInfo m;
			if (methods.TryGetValue((type, name), out m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(mi => mi.Name == name && mi.GetParameters().Length == args);
			return methods[(type, name)] = m;
		}

		// A message: the method of that name, private or public, called once; an exception is logged and play goes on.
		internal static void Send(Component c, string message, params object[] args)
		{
			if (!(c is MonoBehaviour)) return;
			MethodInfo m = Method(c.GetType(), message, args.Length);
			if (m == null) return;
			try { m.Invoke(c, args); }
			catch (TargetInvocationException e) { Host.Exception(e.InnerException); }
		}

		internal static Component AddComponent(GameObject go, Type type)
		{
			if (go.destroyed) throw new InvalidOperationException("AddComponent on a destroyed object");
			Component c = (Component)Activator.CreateInstance(type);
			Attach(go, c);
			if (loading != null) loading.Add(c);
			else if (go.activeInHierarchy) Wake(c);
			return c;
		}

		static void Attach(GameObject go, Component c)
		{
			c.owner = go;
			c.order = nextOrder++;
			go.components.Add(c);
			components.Add(c);
		}

		static void Wake(Component c)
		{
			if (!c.awoken)
			{
				c.awoken = true;
				Send(c, "Awake");
			}
			if (c.destroyed || !c.owner.activeInHierarchy) return;
			c.OnActivated();
			if (c is Behaviour && ((Behaviour)c).enabled) Send(c, "OnEnable");
		}

		static List<GameObject> Tree(GameObject go)
		{
			List<GameObject> all = new List<GameObject> { go };
			for (int i = 0; i < all.Count; i++) foreach (Transform t in all[i].transform.children) all.Add(t.gameObject);
			return all;
		}

		// Runs a change of the hierarchy and then Awake/OnEnable or OnDisable on what it switched on or off.
		internal static void Activation(GameObject root, Action change)
		{
			List<GameObject> tree = Tree(root);
			bool[] was = tree.Select(g => g.activeInHierarchy).ToArray();
			change();
			tree = tree.Concat(Tree(root)).Distinct().ToList();
			for (int i = 0; i < tree.Count; i++)
			{
				GameObject g = tree[i];
				bool before = i < was.Length ? was[i] : false, now = g.activeInHierarchy;
				if (before == now || loading != null) continue;
				foreach (Component c in g.components.ToArray())
				{
					if (c.destroyed) continue;
					if (now && g.activeInHierarchy) Wake(c);
					else if (!now && c.awoken && c is Behaviour && ((Behaviour)c).enabled) Send(c, "OnDisable");
				}
			}
		}

		internal static void SetActive(GameObject go, bool value, bool recursive)
		{
			Activation(go, () =>
			{
				if (recursive) foreach (GameObject g in Tree(go)) g.activeSelf = value;
				else go.activeSelf = value;
			});
		}

		// A scene loads with every object's values in place before Awake and OnEnable run.
		internal static void Load(Action build)
		{
			loading = new List<Component>();
			try { build(); }
			finally
			{
				List<Component> made = loading;
				loading = null;
				foreach (Component c in made) if (!c.destroyed && !c.awoken && c.owner.activeInHierarchy) Wake(c);
			}
		}

		internal static bool Live(Component c) { return !c.destroyed && c.awoken && c.owner.activeInHierarchy && (!(c is Behaviour) || ((Behaviour)c).enabled); }

		internal static Object[] FindObjectsOfType(Type type)
		{
			IEnumerable<Object> found = typeof(GameObject) == type ? objects.Where(g => g.activeInHierarchy).Cast<Object>()
				: components.Where(c => type.IsInstanceOfType(c) && !c.destroyed && c.owner.activeInHierarchy).Cast<Object>();
			Object[] list = found.ToArray();
			Array typed = Array.CreateInstance(type, list.Length);
			Array.Copy(list, typed, list.Length);
			return (Object[])typed;
		}

		// ---- Instantiate ----
		internal static Object Clone(Object original)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is Component) return ((GameObject)Clone(((Component)original).gameObject)).GetComponent(original.GetType());
			if (!(original is GameObject))
			{
				Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
				CopyFields(original, copy, original.GetType(), new Dictionary<Object, Object>(), true);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			GameObject source = (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject result = CopyTree(source, null, map);
			result.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map.ToArray())
				if (pair.Key is Component)
					CopyFields(pair.Key, pair.Value, pair.Key.GetType(), map, !(pair.Key is MonoBehaviour));
			// A copy made while a scene loads is one of its objects: it wakes with them.
			foreach (GameObject g in Tree(result))
				if (g.activeInHierarchy) foreach (Component c in g.components.ToArray())
					if (loading != null) loading.Add(c);
					else if (!c.destroyed && g.activeInHierarchy) Wake(c);
			return result;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.activeSelf = source.activeSelf;
			copy.tag = source.tag;
			copy.layer = source.layer;
			map[source] = copy;
			map[source.transform] = copy.transform;
			if (parent != null) { copy.transform.parentTransform = parent; parent.children.Add(copy.transform); }
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component made = (Component)Activator.CreateInstance(c.GetType());
				Attach(copy, made);
				map[c] = made;
			}
			foreach (Transform child in source.transform.children) CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static readonly FieldInfo[] none = new FieldInfo[0];
		// Scripts copy their serialized fields (public or [SerializeField]); built-in components all their state but
		// what belongs to the original alone (its own material or mesh copy, what it is playing). [NonSerialized] is never copied.
		static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map, bool all)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (t == typeof(Object) || f.IsInitOnly || f.IsNotSerialized) continue;
					if (!all && !(f.IsPublic || f.IsDefined(typeof(SerializeField)))) continue;
					if (t == typeof(Transform) && (f.Name == "parentTransform" || f.Name == "children")) continue;
					f.SetValue(to, CopyValue(f.GetValue(from), map, 0));
				}
		}

		static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
		{
			if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum) return v;
			if (v is Object) { Object o; return map.TryGetValue((Object)v, out o) ? o : v; }
			if (v is Array)
			{
				Array a = (Array)((Array)v).Clone();
				for (int i = 0; i < a.Length; i++) a.SetValue(CopyValue(a.GetValue(i), map, depth), i);
				return a;
			}
			Type t = v.GetType();
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)v) list.Add(CopyValue(e, map, depth));
				return list;
			}
			if (t.IsValueType || depth > 6 || !t.IsSerializable || t.Namespace == "System" || t.Namespace != null && t.Namespace.StartsWith("System.")) return v;
			object copy = Activator.CreateInstance(t, true);
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (!f.IsNotSerialized && !f.IsInitOnly) f.SetValue(copy, CopyValue(f.GetValue(v), map, depth + 1));
			return copy;
		}

		// ---- Destroy ----
		internal static void Destroy(Object obj, bool now)
		{
			if (obj == null) return;
			if (!now) { if (!doomed.Contains(obj)) doomed.Add(obj); return; }
			if (obj is GameObject)
			{
				GameObject go = (GameObject)obj;
				List<GameObject> tree = Tree(go);
				foreach (GameObject g in tree)
					foreach (Component c in g.components.ToArray())
						if (!c.destroyed && c.awoken && g.activeInHierarchy && c is Behaviour && ((Behaviour)c).enabled) Send(c, "OnDisable");
				foreach (GameObject g in tree)
					foreach (Component c in g.components.ToArray())
						if (!c.destroyed && c.awoken) Send(c, "OnDestroy");
				foreach (GameObject g in tree)
				{
					foreach (Component c in g.components) c.destroyed = true;
					g.destroyed = true;
				}
				Transform parent = go.transform.parentTransform;
				if (parent != null) parent.children.Remove(go.transform);
				objects.RemoveAll(g => g.destroyed);
				components.RemoveAll(c => c.destroyed);
				invokes.RemoveAll(i => i.target.destroyed);
			}
			else if (obj is Component)
			{
				Component c = (Component)obj;
				// Destroying a Transform throws here; Unity instead logs an error and leaves the
				// component in place.
				if (c is Transform) throw new InvalidOperationException("a Transform cannot be destroyed");
				if (c.awoken && c.owner.activeInHierarchy && c is Behaviour && ((Behaviour)c).enabled) Send(c, "OnDisable");
				if (c.awoken) Send(c, "OnDestroy");
				c.destroyed = true;
				c.owner.components.Remove(c);
				components.Remove(c);
				invokes.RemoveAll(i => i.target == (object)c);
			}
			else obj.destroyed = true;
		}

		// ---- The frame ----
		internal static void Frame()
		{
			foreach (Component c in components.ToArray()) if (c is AudioSource && !c.destroyed) ((AudioSource)c).Advance(Time.deltaTime);
			StartPending();
			// FixedUpdate runs exactly once per Frame here, whatever the frame's length, while
			// Unity calls it on a fixed timestep, zero or several times per frame.
			foreach (Component c in components.ToArray()) if (c is MonoBehaviour && Live(c) && ((MonoBehaviour)c).started) Send(c, "FixedUpdate");
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && Live(c))
				{
					MonoBehaviour m = (MonoBehaviour)c;
					if (!m.started) { m.started = true; Send(m, "Start"); if (!Live(m)) continue; }
					Send(m, "Update");
				}
			foreach (Invocation i in invokes.Where(i => i.at <= Time.time + 1e-5f).OrderBy(i => i.at).ToList())
			{
				if (!invokes.Remove(i) || i.target.destroyed || !i.target.owner.activeInHierarchy) continue;
				MethodInfo m = Method(i.target.GetType(), i.method, 0);
				if (m == null) { Debug.Log("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called."); continue; }
				Send(i.target, i.method);
			}
			foreach (Component c in components.ToArray()) if (c is Animation && Live(c)) ((Animation)c).Advance(Time.deltaTime);
			foreach (Component c in components.ToArray()) if (c is MonoBehaviour && Live(c) && ((MonoBehaviour)c).started) Send(c, "LateUpdate");
			EndOfFrame();
		}

		internal static void StartPending()
		{
			bool again = true;
			while (again)
			{
				again = false;
				foreach (Component c in components.ToArray())
					if (c is MonoBehaviour && !((MonoBehaviour)c).started && Live(c))
					{
						((MonoBehaviour)c).started = true;
						Send(c, "Start");
						again = true;
					}
			}
		}

		internal static void EndOfFrame()
		{
			while (doomed.Count > 0)
			{
				Object o = doomed[0];
				doomed.RemoveAt(0);
				Destroy(o, true);
			}
		}

		internal static void Quit()
		{
			foreach (Component c in components.ToArray()) if (!c.destroyed && c.awoken && c.owner.activeInHierarchy) Send(c, "OnApplicationQuit");
		}
	}
}
