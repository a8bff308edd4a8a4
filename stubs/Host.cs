// Stand-in for Unity 4: the host part of the engine that the start and the tests drive: settings, frames,
// input at screen points, keys, trigger messages and prefabs put under a Resources path.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace UnityStandIn
{
	public static class Host
	{
		public static int screenWidth = 1024, screenHeight = 768;
		public static string dataPath = Path.Combine(Directory.GetCurrentDirectory(), "data", "Data");
		public static string persistentDataPath = Path.Combine(Directory.GetCurrentDirectory(), "data");
		public static string resourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static bool quit;
		public static readonly List<string> log = new List<string>();
		public static readonly List<Exception> exceptions = new List<Exception>();
		public static bool echo = true;

		static bool pendingButton;
		static Vector3 pendingMouse;
		static readonly HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>();

		internal static void Log(string line) { log.Add(line); if (echo) Console.WriteLine(line); }
		internal static void Exception(Exception e) { exceptions.Add(e); Log(e.ToString()); }

		// A new empty scene with the clock at zero (statics of the game's own classes are the caller's).
		public static void Reset()
		{
			Scene.Reset();
			Resources.Reset();
			Time.time = Time.deltaTime = Time.realtimeSinceStartup = 0;
			Input.button = Input.buttonDown = Input.buttonUp = false;
			Input.keys.Clear();
			pendingButton = false;
			pendingKeys.Clear();
			AudioListener.volume = 1;
			iPhoneKeyboard.current = null;
			quit = false;
			log.Clear();
			exceptions.Clear();
		}

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds;
			Time.time += seconds;
			Time.realtimeSinceStartup += seconds;
			Input.buttonDown = pendingButton && !Input.button;
			Input.buttonUp = !pendingButton && Input.button;
			Input.button = pendingButton;
			Input.mousePosition = pendingMouse;
			Input.keys.Clear();
			Input.keys.UnionWith(pendingKeys);
			pendingKeys.Clear();
			Scene.Frame();
		}
		public static void Run(float seconds, float step = 1 / 30f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += step) Frame(step);
		}

		// Mouse input at screen pixels, seen from the next frame on.
		public static void Press(float x, float y) { pendingButton = true; pendingMouse = new Vector3(x, y, 0); }
		public static void MoveTo(float x, float y) { pendingMouse = new Vector3(x, y, 0); }
		public static void Release() { pendingButton = false; }
		public static void Key(KeyCode key) { pendingKeys.Add(key); }

		public static void Tap(float x, float y, float step = 1 / 30f)
		{
			Press(x, y); Frame(step);
			Release(); Frame(step);
		}
		// One press at the first point (x, y pairs), moved in five frames to each next one, released at the last.
		public static void Drag(params float[] xy)
		{
			const float step = 1 / 30f;
			const int moves = 5;
			Press(xy[0], xy[1]); Frame(step);
			for (int p = 2; p + 1 < xy.Length; p += 2)
				for (int i = 1; i <= moves; i++) { MoveTo(xy[p - 2] + (xy[p] - xy[p - 2]) * i / moves, xy[p - 1] + (xy[p + 1] - xy[p - 1]) * i / moves); Frame(step); }
			Release(); Frame(step);
		}

		// The physics engine's trigger messages, sent to both objects.
		public static void Trigger(string message, Collider a, Collider b)
		{
			foreach (Component c in a.gameObject.components.ToArray()) Scene.Send(c, message, b);
			foreach (Component c in b.gameObject.components.ToArray()) Scene.Send(c, message, a);
		}

		// A prefab as the editor saves it: an object outside the scene; with a path, Resources.Load finds it there.
		public static GameObject Prefab(string path)
		{
			GameObject go = new GameObject(path == null ? "prefab" : Path.GetFileName(path));
			go.isAsset = true;
			Scene.objects.Remove(go);
			if (path != null) Resources.Put(path, go);
			return go;
		}

		// Builds a scene as Unity loads one: the objects and their values first, then Awake and OnEnable.
		public static void LoadScene(Action build) { Scene.Load(build); }

		// Start for what the host created before its first frame, as the first scene loads.
		public static void StartAll() { Scene.StartPending(); Scene.EndOfFrame(); }
	}
}
