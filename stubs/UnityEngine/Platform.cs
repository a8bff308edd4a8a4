// Stand-in for Unity 4 (UnityEngine): time, input fed by the host part, logging, application settings,
// resources read from the project's Resources folder, the Android JNI bridge and the on-screen keyboard.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityStandIn;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
	}

	public enum KeyCode { None, Escape, Menu, F1, F2, F3 }

	public static class Input
	{
		internal static bool button, buttonDown, buttonUp;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// Only button 0 is tracked, so any other button number gives false in this stub, whereas
		/// Unity also reports the right and middle buttons.
		/// </summary>
		public static bool GetMouseButton(int b) { return b == 0 && button; }
		public static bool GetMouseButtonDown(int b) { return b == 0 && buttonDown; }
		public static bool GetMouseButtonUp(int b) { return b == 0 && buttonUp; }
		// A key given by the host is down for the one frame that follows.
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Log(message == null ? "Null" : message.ToString()); }
	}

	public enum RuntimePlatform { OSXEditor, WindowsEditor, IPhonePlayer, Android }

	public enum SystemLanguage { Chinese, English, French, German, Italian, Japanese, Korean, Russian, Spanish, Unknown }

	public enum TextAlignment { Left, Center, Right }

	public static class Application
	{
		public static string dataPath { get { return Host.dataPath; } }
		public static string persistentDataPath { get { return Host.persistentDataPath; } }
		public static RuntimePlatform platform { get { return Host.platform; } }
		public static SystemLanguage systemLanguage { get { return Host.systemLanguage; } }
		public static void Quit() { Scene.Quit(); Host.quit = true; }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		internal static void Reset() { loaded.Clear(); }
		internal static void Put(string path, Object asset) { loaded[path + "|"] = asset; }

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		// The file's ending gives the asset's type; a path with no file gives null.
		public static Object Load(string path, Type type)
		{
			Object asset;
			if (loaded.TryGetValue(path + "|", out asset) && type.IsInstanceOfType(asset)) return asset;
			string dir = Path.Combine(Host.resourcesPath, Path.GetDirectoryName(path) ?? "");
			if (!Directory.Exists(dir)) return null;
			foreach (string file in Directory.GetFiles(dir, Path.GetFileName(path) + ".*").OrderBy(f => f, StringComparer.Ordinal))
			{
				string key = path + "|" + Path.GetExtension(file);
				if (!loaded.TryGetValue(key, out asset)) asset = loaded[key] = Read(file, Path.GetFileName(path));
				if (asset != null && type.IsInstanceOfType(asset)) return asset;
			}
			return null;
		}

		static Object Read(string file, string name)
		{
			switch (Path.GetExtension(file).ToLowerInvariant())
			{
				case ".xml":
				case ".txt":
					return new TextAsset { name = name, content = File.ReadAllText(file) };
				case ".png":
					byte[] png = File.ReadAllBytes(file);
					Texture2D tex = new Texture2D { name = name };
					if (png.Length >= 24) { tex.w = BigEndian(png, 16); tex.h = BigEndian(png, 20); }
					return tex;
				// The file's contents are not read: every material gets the SimpleAlpha shader,
				// unlike Unity, which loads the shader and settings saved in the asset.
				case ".mat":
					return new Material(Shader.Find("SimpleAlpha")) { name = name };
				case ".wav":
					byte[] wav = File.ReadAllBytes(file);
					AudioClip clip = new AudioClip { name = name };
					if (wav.Length >= 44)
					{
						int byteRate = BitConverter.ToInt32(wav, 28);
						if (byteRate > 0) clip.seconds = (wav.Length - 44) / (float)byteRate;
					}
					return clip;
				case ".ttf":
					return new Font { name = name, material = new Material(Shader.Find("SimpleAlpha")) { name = "Font Material" } };
				// The prefab file is not read either: every prefab becomes an object with just a
				// mesh filter and a renderer, unlike Unity, which loads the saved hierarchy and
				// components.
				case ".prefab":
					GameObject go = Host.Prefab(null);
					go.name = name;
					go.AddComponent<MeshFilter>();
					go.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("SimpleAlpha"));
					return go;
			}
			return null;
		}
		static int BigEndian(byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }

		/// <summary>
		/// The body is empty, so nothing is freed, while Unity unloads the assets that nothing
		/// references.
		/// </summary>
		public static void UnloadUnusedAssets() { }
	}

	// The Android side of the bridge (an ad and rating service) is not here: calls are logged.
	public struct jvalue
	{
		public IntPtr l;
	}

	public static class AndroidJNI
	{
		static readonly List<string> names = new List<string> { "" };
		static IntPtr Handle(string s) { names.Add(s); return new IntPtr(names.Count - 1); }
		static string Name(IntPtr p) { int i = (int)p; return i > 0 && i < names.Count ? names[i] : "?"; }
		public static int AttachCurrentThread() { return 0; }
		public static IntPtr FindClass(string name) { return Handle(name); }
		public static IntPtr GetStaticMethodID(IntPtr clazz, string name, string sig) { return Handle(Name(clazz) + "." + name); }
		public static IntPtr NewStringUTF(string bytes) { return Handle(bytes); }
		public static void CallStaticVoidMethod(IntPtr clazz, IntPtr methodID, jvalue[] args)
		{
			Debug.Log("JNI " + Name(methodID) + "(" + string.Join(", ", (args ?? new jvalue[0]).Select(a => Name(a.l))) + ")");
		}
	}

	// The on-screen keyboard: the host part types into it and closes it.
	public class iPhoneKeyboard
	{
		public static iPhoneKeyboard current;
		public string text = "";
		public bool active = true;
		public bool done;
		public static iPhoneKeyboard Open(string text) { return current = new iPhoneKeyboard { text = text }; }
	}
}
