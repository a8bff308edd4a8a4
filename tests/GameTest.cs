// What every test starts from: a new empty scene, the game's statics as they were at load, its own
// temporary persistentDataPath, and input given at screen points as the player gives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityStandIn;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	protected const float Step = 1 / 30f;
	protected readonly string dataDir = Path.Combine(Path.GetTempPath(), "coast-test-" + Guid.NewGuid().ToString("N"));

	protected GameTest()
	{
		Statics.Reset();
		Host.Reset();
		Host.echo = false;
		Host.systemLanguage = SystemLanguage.English;
		UnityEngine.Random.seed = 7;
		Directory.CreateDirectory(dataDir);
		FirstScene.Settings(dataDir);
	}

	public void Dispose()
	{
		try { Directory.Delete(dataDir, true); } catch (IOException) { }
	}

	// The first scene as the start loads it, with its first frame run.
	protected static void StartGame()
	{
		FirstScene.Build();
		Host.Frame(Step);
	}

	// The menu's play button tapped for a game on this level, its hint pages already seen.
	protected static void PlayLevel(int lvl)
	{
		StartGame();
		c_store.sStore.lvl = lvl;
		for (int i = 0; i < c_store.sStore.tutorials.Length; i++) c_store.sStore.tutorials[i] = true;
		Tap("play");
	}

	protected static void Frames(int count) { for (int i = 0; i < count; i++) Host.Frame(Step); }

	// The screen point over an object (camera at 0,0 looking along z, one unit a pixel).
	protected static Vector2 ScreenOf(GameObject go)
	{
		Vector3 p = go.transform.position;
		return new Vector2(p.x + Host.screenWidth / 2f, p.y + Host.screenHeight / 2f);
	}
	protected static void Tap(GameObject go) { Vector2 p = ScreenOf(go); Host.Tap(p.x, p.y); }
	protected static void Tap(string name) { Tap(GameObject.Find(name)); }

	protected static void NoExceptions() { Assert.Empty(Host.exceptions); }
}

// The static fields of the game's classes, put back to their values at load before each test.
static class Statics
{
	static List<(FieldInfo field, object value)> saved;

	public static void Reset()
	{
		if (saved == null)
		{
			saved = new List<(FieldInfo, object)>();
			foreach (Type t in typeof(c_game).Assembly.GetTypes())
			{
				if (t.IsGenericTypeDefinition) continue;
				RuntimeHelpers.RunClassConstructor(t.TypeHandle);
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly) saved.Add((f, Copy(f.GetValue(null))));
			}
		}
		foreach ((FieldInfo field, object value) in saved) field.SetValue(null, Copy(value));
	}

	static object Copy(object v)
	{
		if (v == null || v is string || v is Object || v.GetType().IsValueType) return v;
		if (v is Array) return ((Array)v).Clone();
		Type t = v.GetType();
		if (v is ICollection) return Activator.CreateInstance(t, v);
		return t.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(t) : v;
	}
}
