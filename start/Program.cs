// The start: loads the first scene on the Unity stand-in and plays it with commands a line each,
// from standard input or a file: tap X Y, drag X1 Y1 X2 Y2 [X3 Y3 ...], key Escape|Menu|F1|F2|F3,
// type TEXT (into the open on-screen keyboard), wait SECONDS, quit.
// Options: --data FOLDER (persistentDataPath; or GAME_DATA, default ./data), --lang English|Russian|...
using System;
using System.IO;
using UnityEngine;
using UnityStandIn;

static class Program
{
	const float Step = 1 / 30f;

	static int Main(string[] args)
	{
		string data = Environment.GetEnvironmentVariable("GAME_DATA") ?? Path.Combine(Directory.GetCurrentDirectory(), "data");
		TextReader input = Console.In;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--data") data = args[++i];
			else if (args[i] == "--lang") Host.systemLanguage = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), args[++i]);
			else input = new StreamReader(args[i]);
		}
		Directory.CreateDirectory(data);
		Host.echo = false;
		FirstScene.Settings(Path.GetFullPath(data));
		FirstScene.Build();
		Host.Frame(Step);
		Report("start");

		string line;
		while (!Host.quit && (line = input.ReadLine()) != null)
		{
			string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#")) continue;
			try
			{
				switch (w[0])
				{
					case "tap": Host.Tap(F(w[1]), F(w[2])); break;
					case "drag": if (w.Length < 5 || w.Length % 2 == 0) throw new FormatException(); Host.Drag(Array.ConvertAll(w[1..], F)); break;
					case "key": Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), w[1])); Host.Frame(Step); break;
					case "wait": Host.Run(F(w[1]), Step); break;
					case "type": iPhoneKeyboard k = iPhoneKeyboard.current; if (k == null || k.done || !k.active) throw new ArgumentException(); k.text = line.Trim().Substring(5); k.done = true; Host.Frame(Step); break;
					case "quit": Application.Quit(); break;
					default: Console.WriteLine("unknown command: " + line); continue;
				}
			}
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
			{
				Console.WriteLine("bad command: " + line);
				continue;
			}
			Report(line.Trim());
		}
		return 0;
	}

	static float F(string s) { return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture); }

	static int shown;
	static void Report(string command)
	{
		Console.WriteLine("> " + command);
		for (; shown < Host.log.Count; shown++) Console.WriteLine("  " + Host.log[shown]);
		c_store.sMain s = c_store.sStore;
		Console.WriteLine(string.Format("  [level {0}, score {1}, music {2}, sound {3}, game time {4:F1}, playing {5}, hint page {6}, buoy chain {7}, mothership {8}, aliens {9}]",
			s.lvl, c_score.score, s.music ? "on" : "off", s.sound ? "on" : "off", c_game.gameTime, c_game.isPlay, pause_game.pause, create_baken.notEmpty,
			c_alien_ship.obj != null && c_alien_ship.obj.active ? "arrived" : "away", UnityEngine.Object.FindObjectsOfType(typeof(c_alien)).Length));
	}
}
