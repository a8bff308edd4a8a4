// Stand-in for Unity 4 (UnityEngine): Object, GameObject, Component, Behaviour and MonoBehaviour with the
// engine's object model (destroyed objects compare equal to null, Instantiate copies serialized fields).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityStandIn;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		readonly int id = --lastId;
		string objName = "";
		internal bool destroyed;

		public virtual string name { get { return objName; } set { objName = value; } }
		public int GetInstanceID() { return id; }

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return (o == null || o is Object) && this == (o as Object); }
		public override int GetHashCode() { return id; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static Object Instantiate(Object original) { return Scene.Clone(original); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Scene.Clone(original);
			Transform t = copy is GameObject ? ((GameObject)copy).transform : copy is Component ? ((Component)copy).transform : null;
			if (t != null) { t.position = position; t.rotation = rotation; }
			return copy;
		}
		public static void Destroy(Object obj) { Scene.Destroy(obj, false); }
		public static void DestroyImmediate(Object obj) { Scene.Destroy(obj, true); }
		/// <summary>
		/// The body is empty in this stub, so the call has no effect, whereas Unity keeps the
		/// object alive when a new scene is loaded.
		/// </summary>
		public static void DontDestroyOnLoad(Object obj) { }
		public static Object[] FindObjectsOfType(Type type) { return Scene.FindObjectsOfType(type); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool isAsset;
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) { this.name = name; Scene.AddComponent(this, typeof(Transform)); Scene.objects.Add(this); }

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }

		// The object and every parent active, and not a prefab held as an asset.
		public bool activeInHierarchy { get { return !destroyed && !isAsset && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		internal bool activeInTree { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInTree); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		public void SetActive(bool value) { Scene.SetActive(this, value, false); }
		public void SetActiveRecursively(bool state) { Scene.SetActive(this, state, true); }

		public Component AddComponent(Type type) { return Scene.AddComponent(this, type); }
		public T AddComponent<T>() where T : Component { return (T)Scene.AddComponent(this, typeof(T)); }
		public Component AddComponent(string className) { return Scene.AddComponent(this, Scene.FindType(className)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(string type)
		{
			foreach (Component c in components) if (!c.destroyed && c.GetType().Name == type) return c;
			return null;
		}
		public T[] GetComponentsInChildren<T>() where T : Component { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			List<T> found = new List<T>();
			Collect(this, found, includeInactive);
			return found.ToArray();
		}
		static void Collect<T>(GameObject go, List<T> found, bool includeInactive) where T : Component
		{
			if (!includeInactive && !go.activeInTree) return;
			foreach (Component c in go.components) if (!c.destroyed && c is T) found.Add((T)c);
			foreach (Transform child in go.transform.children.ToArray()) Collect(child.gameObject, found, includeInactive);
		}
		public T GetComponentInChildren<T>() where T : Component
		{
			T[] all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : null;
		}
		public bool CompareTag(string value) { return tag == value; }

		public static GameObject Find(string name)
		{
			// The whole string is compared with object names, so a name containing '/' only
			// matches an object named exactly that, whereas Unity reads it as a path through the
			// hierarchy.
			foreach (GameObject go in Scene.objects) if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public ConstantForce constantForce { get { return GetComponent<ConstantForce>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
	}

	public class Component : Object
	{
		internal GameObject owner;
		internal bool awoken;
		internal int order;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public bool CompareTag(string value) { return owner.tag == value; }
		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
		public Component GetComponent(string type) { return owner.GetComponent(type); }
		public T[] GetComponentsInChildren<T>() where T : Component { return owner.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component { return owner.GetComponentsInChildren<T>(includeInactive); }
		public T GetComponentInChildren<T>() where T : Component { return owner.GetComponentInChildren<T>(); }

		public Renderer renderer { get { return owner.renderer; } }
		public AudioSource audio { get { return owner.audio; } }
		public Collider collider { get { return owner.collider; } }
		public Rigidbody rigidbody { get { return owner.rigidbody; } }
		public ConstantForce constantForce { get { return owner.constantForce; } }
		public Animation animation { get { return owner.animation; } }
		public Camera camera { get { return owner.camera; } }

		// Built-in components react to their object becoming active (an AudioSource that plays on awake).
		internal virtual void OnActivated() { }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (awoken && owner.activeInHierarchy) Scene.Send(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public void Invoke(string methodName, float time) { Scene.invokes.Add(new Scene.Invocation { target = this, method = methodName, at = Time.time + time }); }
		public void CancelInvoke() { Scene.invokes.RemoveAll(i => i.target == (object)this); }
		public static void print(object message) { Debug.Log(message); }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
}
