// Jobs 9, 10 and 15: the game session and level set-up, the mothership, coast pollution, the bulldozer
// and game over; issues 8 (every Resources path loads as its caller's type) and 10 (ship lanes).
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityStandIn;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Each test builds the first scene itself, drives it through fixed-length frames and taps at
/// screen points, and ends by checking that the host logged no exceptions.
/// </summary>
public class GameSessionTests : GameTest
{
	/// <summary>
	/// Advances the host by `step` seconds per frame until `done` holds or `seconds` have passed;
	/// with the defaults, 3 s is about 90 frames. `done` is checked again after the loop, so a
	/// condition met on the last frame still counts, and an `Assert.False` on the result proves
	/// that something did not happen within the window.
	/// </summary>
	static bool RunUntil(Func<bool> done, float seconds, float step = Step)
	{
		// `done` is tested before each frame, so a condition that already holds runs no frames at
		// all.
		for (float t = 0; t < seconds && !done(); t += step) Host.Frame(step);
		return done();
	}

	/// <summary>
	/// Finds an instantiated copy by the "(Clone)" suffix that Unity gives it, or returns null when
	/// none exists.
	/// </summary>
	static GameObject Clone(string name) { return GameObject.Find(name + "(Clone)"); }

	// After StartGame: a game on a level past the first (no opening boat), all hints seen but those named.
	static void Play(int lvl, params int[] hints)
	{
		// Sets the level before the tap so the menu's play button starts this level and not the
		// first one.
		c_store.sStore.lvl = lvl;
		// Marks each of the 17 hint slots as seen unless its index was passed in, so only the
		// named hints open their pages; for example, Play(4, 16) leaves hint 16 as the only unseen
		// one.
		for (int i = 0; i < 17; i++) c_store.sStore.tutorials[i] = !hints.Contains(i);
		Tap("play");
	}

	/// <summary>
	/// Waits up to 12 s of frames for the boss object to go active, failing the test if it never
	/// does.
	/// </summary>
	static void UntilDrop() { Assert.True(RunUntil(() => create_alien_game.obj.active, 12)); }

	[Fact]
	public void Job9_LevelOneSessionRunsTheMothershipTimelineAndHintPages()
	{
		StartGame();
		Tap("play");
		// One frame lets the play tap build the session before its statics are read.
		Frames(1);

		Assert.NotNull(c_game.obj);
		Assert.NotNull(Clone("boatRightLeft"));
		Assert.True(create_baken.bakenBlock);
		Assert.True(c_game.openAnimals[1] && c_game.openAnimals[2] && c_game.openAnimals[3] && !c_game.openAnimals[8]);
		// The first ship slot's countdown must start between 0.5 and 1.1 s.
		Assert.InRange(c_game.shipTimer[0], 0.5f, 1.1f);

		// Hint 1 at -1 stops the game clock until a tap closes it.
		Assert.True(RunUntil(() => Clone("list01") != null, 3));
		// The timer stands at about -1 when page 1 appears, within a 0.1 s band, which is three
		// frames of 1/30 s.
		Assert.InRange(c_game.timer_to_alienDrop, -1f, -0.9f);
		Assert.False(c_alien_ship.obj.active);
		float time = c_game.gameTime;
		Host.Run(0.6f);
		Assert.Equal(0, c_mouse_orbit.timerState);
		// `gameTime` is unchanged after 0.6 s of frames, so the open page has frozen the game
		// clock.
		Assert.Equal(time, c_game.gameTime);
		Host.Tap(512, 384);
		Assert.True(RunUntil(() => Clone("list01") == null, 3));

		// The mothership comes in between 1 and 2, and hint 2 opens once the timer reaches 4.5.
		Assert.True(RunUntil(() => c_alien_ship.obj.active, 3));
		// The 0.05 s band is about one 1/30 s frame past 1, so the ship is caught on the frame the
		// timer crosses 1.
		Assert.InRange(c_game.timer_to_alienDrop, 1f, 1.05f);
		Assert.True(RunUntil(() => Clone("list02") != null, 4));
		Assert.InRange(c_game.timer_to_alienDrop, 4.5f, 4.55f);
		Assert.True(create_alien_game.obj.active);
		// `gameTime` has moved more than 5 s past the frozen value, so the clock runs again once
		// page 1 has closed.
		Assert.True(c_game.gameTime > time + 5);
		Host.Run(0.6f);
		Host.Tap(512, 384);
		Assert.True(RunUntil(() => Clone("list02") == null, 3));
		float timer = c_game.timer_to_alienDrop;
		Host.Run(3);
		Assert.Null(Clone("list02"));
		// The drop timer holds its value over 3 s after page 2 closes, and page 2 does not return.
		Assert.Equal(timer, c_game.timer_to_alienDrop);
		Assert.True(c_game.tutorialMas[0]);
		NoExceptions();
	}

	[Fact]
	public void Job9_NewGameClearsProgressAndEachLevelSetsItsDifficulty()
	{
		StartGame();
		c_store.sStore.lvl = 9;
		c_store.sStore.score = 5000;
		c_store.sStore.gameTime = 200;
		c_store.sStore.tutorials[3] = true;
		// The new-game button must wipe the level, score, time and hint flags that were set just
		// above.
		Tap("newgame");
		Frames(1);

		Assert.Equal(1, c_store.sStore.lvl);
		Assert.Equal(0, c_score.score);
		Assert.Equal(0, c_store.sStore.score);
		Assert.False(c_game.tutorialMas[3]);
		Assert.InRange(c_game.gameTime, 0f, 0.1f);

		// level, buoys, colour, boss health, genK, game time, ships, zigzags, torpedoes, extra aliens
		var levels = new (int lvl, int baken, string color, float hp, float genK, int time, int ships, int zig, int torp, int extra)[]
		{
			(1, 9, "", 12, 0.25f, 240, 2, 0, 0, 10), (2, 9, "", 14, 0.5f, 240, 2, 0, 0, 10), (3, 9, "", 16, 0.75f, 240, 2, 0, 0, 10),
			(4, 9, "Blue", 18, 1, 360, 1, 10, 0, 10), (6, 9, "Red", 22, 1, 480, 1, 10, 30, 10), (7, 8, "", 24, 1, 480, 1, 10, 30, 10),
			(8, 8, "Blue", 26, 1, 480, 1, 10, 30, 15), (11, 7, "Blue", 32, 1, 480, 1, 10, 30, 20), (14, 6, "Blue", 38, 1, 480, 1, 10, 30, 20),
		};
		// Each row sets the level and calls the level set-up directly, comparing all nine values
		// as one tuple so that a failure shows every field at once.
		foreach (var l in levels)
		{
			c_store.sStore.lvl = l.lvl;
			c_prepare_lvl.func();
			Assert.Equal((l.baken, l.color, l.hp, l.genK, l.time, l.ships, l.zig, l.torp, l.extra),
				(c_unempty.maxBaken, c_prepare_lvl.alienColor, c_game.alienMomsHelth, create_alien_game.genK, c_prepare_lvl.maxGameTime,
				c_game.maxShipsOnScreen, create_alien_game.zigzagCounter, create_alien_game.torpedaCounter, c_game.extraAlienCountMax));
			// An empty colour leaves the base names; level 4's "Blue" expects "oiltowerBlue",
			// "oiltowerd3Blue", "oil_1Blue" and "serfer2alienBlue".
			Assert.Equal("oiltower" + l.color, c_game.momMaterial[0].name);
			Assert.Equal("oiltowerd3" + l.color, c_game.momMaterial[3].name);
			Assert.Equal("oil_1" + l.color, (Resources.Load("Materials/alienSkin1") as Material).mainTexture.name);
			Assert.Equal("serfer2alien" + l.color, c_prepare_lvl.serferAlien.mainTexture.name);
		}
		// With `oneShoot` set, the set-up must give the boss health 1, whatever the level.
		load.oneShoot = true;
		c_prepare_lvl.func();
		Assert.Equal(1f, c_game.alienMomsHelth);
		NoExceptions();
	}

	[Fact]
	public void Job9_CreatureBagDrawsEachKindOnceAndKindsOpenOnTheMinuteMarks()
	{
		StartGame();
		// A fixed seed makes the order of the creature draws repeatable.
		UnityEngine.Random.seed = 1;
		Play(2);

		// Each three draws give two birds and a dolphin: every open kind once before any repeats.
		string[] kindsOnce = { "big", "dolphin", "small" };
		// Creatures are keyed by instance ID, so one that stays on screen over many frames is
		// counted only once.
		var seen = new System.Collections.Generic.HashSet<int>();
		var kinds = new System.Collections.Generic.List<string>();
		Assert.True(RunUntil(() =>
		{
			foreach (c_linear_move m in Object.FindObjectsOfType(typeof(c_linear_move)))
				if ((m.GetComponent<c_bird>() != null || m.GetComponent<c_dolphin>() != null) && seen.Add(m.GetInstanceID()))
					kinds.Add(m.GetComponent<c_dolphin>() != null ? "dolphin" : m.GetComponent<c_bird>().big ? "big" : "small");
			return kinds.Count >= 6;
		}, 60));
		// Only the sorted set of each group of three is compared, so the order inside a group is
		// free, but each kind must appear exactly once.
		Assert.Equal(kindsOnce, kinds.Take(3).OrderBy(x => x));
		Assert.Equal(kindsOnce, kinds.Skip(3).Take(3).OrderBy(x => x));

		// A 30 s mark opens its kind as the clock passes the next even second; past the level's 240 s no more open.
		(float time, int open, int closed)[] marks = { (90, 3, 8), (120, 8, 4), (180, 4, 5), (400, 5, 7) };
		foreach (var m in marks)
		{
			// Placing the clock 1.9 s past a mark and running 0.2 s crosses the next even second;
			// for example, 90 becomes 91.9 and then about 92.1, passing 92. For the 400 s row,
			// kind 7 must stay closed because the time is past the level's 240 s.
			c_game.gameTime = m.time + 1.9f;
			Host.Run(0.2f);
			Assert.True(c_game.openAnimals[m.open]);
			Assert.False(c_game.openAnimals[m.closed]);
		}
		NoExceptions();
	}

	[Fact]
	public void Job9_HelicopterAtNinetySecondsAndShipClockOnLevelFourHoldsShipsBack()
	{
		StartGame();
		Tap("sound_on");
		Play(4, 16);
		// Looped clips on the clock's page, which it starts itself, so that the stand-in's blank sounds
		// show whether it plays them.
		foreach (AudioSource s in c_game.obj.GetComponent<c_game>().list16Pref.GetComponentsInChildren<AudioSource>())
		{
			// A looping clip with `playOnAwake` off means `isPlaying` can only be true if the page
			// starts the sound itself.
			s.clip = new AudioClip();
			s.loop = true;
			s.playOnAwake = false;
		}

		// One port ship at a time on this level, none while the clock runs.
		int most = 0;
		float helicopter = 0;
		Assert.True(RunUntil(() =>
		{
			// Keeps the highest ship count seen on any frame, so even a brief second ship would
			// fail the later equality check.
			most = Math.Max(most, c_game.shipsOnScreen);
			// Records the game time on the frame the first helicopter appears, and only that first
			// time.
			if (helicopter == 0 && Object.FindObjectsOfType(typeof(c_helicopter)).Length > 0) helicopter = c_game.gameTime;
			return c_game.shipClock != null;
		}, 180, 0.1f));
		Frames(1);
		Assert.InRange(helicopter, 89.9f, 90.2f);
		Assert.Equal(1, most);
		Assert.InRange(c_game.gameTime, 120f, 180f);
		Assert.Equal(0, c_game.shipsOnScreen);
		Assert.Contains(c_game.shipClock.GetComponentsInChildren<Transform>(), t => t.name == "ship_ico(Clone)");
		// Its page keeps quiet with the sound off.
		Assert.False(Clone("list16").audio.isPlaying || Clone("list16").GetComponent<list16>().sound.isPlaying);
		Host.Run(0.6f);
		Host.Tap(512, 384);
		Assert.True(RunUntil(() => Clone("list16") == null, 3));

		// The clock must survive a further 14.5 s, after which a single ship must return within 12
		// s and the clock must be gone.
		Assert.False(RunUntil(() => c_game.shipClock == null, 14.5f));
		Assert.True(RunUntil(() => c_game.shipsOnScreen == 1, 12));
		Assert.Null(c_game.shipClock);
		NoExceptions();
	}

	[Fact]
	public void Issue10_NewShipMovesOffTheLaneOfAShipOnScreen()
	{
		StartGame();
		Play(2);
		Frames(1);
		// A ship placed by hand in lane y = -140 and added to the list counts as the ship on
		// screen.
		GameObject old = FirstScene.Make("old", c_game.obj.transform, 0, -140, 0);
		c_game.shipList.Add(old);
		// Slot 0 is the only slot set below zero in the ship timers.
		c_game.shipTimer = new float[] { -1, 0, 0, 0 };
		// Seed 131 picks lane -140 first and again on the second pick.
		UnityEngine.Random.seed = 131;
		Frames(1);

		Assert.Equal(2, c_game.shipList.Count);
		// The new ship must sit at least 50 units from -140 in y, off the lane that is already
		// taken.
		Assert.True(Math.Abs(c_game.shipList[1].transform.localPosition.y + 140) >= 50);
	}

	[Fact]
	public void Issue8_EveryResourcePathLoadsAsItsCallersTypeAndLevelOneStarts()
	{
		// Walks up from the test binary's folder to the one holding README.md, then reads the list
		// file in the sibling "shared" folder.
		string dir = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(dir, "README.md"))) dir = Path.GetDirectoryName(dir);
		foreach (string line in File.ReadAllLines(Path.Combine(dir, "..", "shared", "resources.txt")).Where(l => l.Length > 0 && l[0] != '#'))
		{
			// Drops everything from " (" on; for example, "Sound/x (AudioClip)" gives the path
			// "Sound/x" and the type "AudioClip".
			string path = Regex.Replace(line, @" \(.*$", "");
			string type = Regex.Match(line, @"\((\w+)").Groups[1].Value;
			// A line with no type in brackets takes one from its folder prefix, defaulting to
			// GameObject.
			if (type == "") type = path.StartsWith("Sound/") ? "AudioClip" : path.StartsWith("Materials/") ? "Material" : path.StartsWith("Textures/") ? "Texture2D" : "GameObject";
			// This entry stands for the images named in each font table, so each table's text is
			// read for its img="…" attribute and that file is loaded from Font/.
			if (path == "Font/<img of each table>")
			{
				foreach (string table in new[] { "win_font_help_xml", "font_menu", "font_menu2" })
					Assert.IsType<Texture2D>(Resources.Load("Font/" + Regex.Match(((TextAsset)Resources.Load("Font/" + table)).text, "img=\"([^\"]+)").Groups[1].Value));
				continue;
			}
			Object asset = Resources.Load(path);
			// The runtime type name must match exactly, so a subclass of the expected type fails.
			Assert.True(asset != null && asset.GetType().Name == type, path + " is not a " + type);
		}

		StartGame();
		Tap("play");
		Host.Run(5);
		Assert.NotNull(c_game.obj);
		Assert.Equal(1, c_store.sStore.lvl);
		NoExceptions();
	}

	[Fact]
	public void Job10_MothershipArrivesDropsTheBossAndItsAliensAndLeaves()
	{
		StartGame();
		// A looping clip makes `isPlaying` reflect whether the mothership actually starts its
		// sound.
		c_alien_ship.obj.audio.clip = new AudioClip();
		c_alien_ship.obj.audio.loop = true;
		Play(6);

		Assert.True(RunUntil(() => c_alien_ship.obj.active, 6));
		Assert.True(c_alien_ship.obj.audio.isPlaying && c_alien_ship.obj.animation.isPlaying);
		// The boss and the level number must appear between 2.9 and 3.1 s after the mothership
		// arrives.
		Host.Run(2.9f);
		Assert.False(create_alien_game.obj.active);
		Assert.False(c_level_number.lvltext.active);
		Host.Run(0.2f);
		Assert.True(create_alien_game.alienMomAlive && create_alien_game.obj.active);
		Assert.True(c_level_number.lvltext.active);

		// Extra aliens go one a frame each, a torpedo before a zigzag.
		Func<string, int> count = prefix => c_game.obj.GetComponentsInChildren<Transform>().Count(t => t.name.StartsWith(prefix));
		int torpedoes = count("torpeda"), zigzags = count("alien_zigzag");
		// Three queued extras must be released within two frames as two torpedoes and one zigzag,
		// leaving the count at 0.
		c_game.extraAlienCount = 3;
		Frames(2);
		Assert.Equal((torpedoes + 2, zigzags + 1, 0), (count("torpeda"), count("alien_zigzag"), c_game.extraAlienCount));
		Host.Run(1.5f);
		// Subtracting the zigzags leaves the other "alien…" objects, at least two of which must
		// exist 1.5 s later.
		Assert.True(count("alien") - count("alien_zigzag") >= 2);

		// The mothership must still be active after 3.2 s more and gone 0.2 s after that.
		Host.Run(3.2f);
		Assert.True(c_alien_ship.obj.active);
		Host.Run(0.2f);
		Assert.False(c_alien_ship.obj.active);
		NoExceptions();
	}

	[Fact]
	public void Job10_BossLooksDamagedCallsTheMedicAndDiesForAThousandALevel()
	{
		StartGame();
		// Leaving hint 15 unseen makes its page open when the medic is called.
		Play(3, 15);
		UntilDrop();
		GameObject boss = create_alien_game.obj;

		// Below 10, 7 and 4 health the boss wears the next damage material; below a fifth the medic is called in 5 s.
		for (int i = 1; i <= 3; i++)
		{
			// Health 9, 6 and 3 fall below 10, 7 and 4 in turn, selecting damage materials 1 to 3;
			// at 3 the health is also below a fifth of level 3's 16 (3.2), which starts the 5 s
			// medic countdown.
			c_game.alienMomsHelth = 12 - 3 * i;
			Frames(1);
			Assert.Same(c_game.momMaterial[i], boss.renderer.sharedMaterial);
		}
		Func<bool> called = () => Object.FindObjectsOfType(typeof(c_alien_medicine)).Length > 0;
		// The medic must be absent for 4.9 s and then appear within the next 0.2 s.
		Assert.False(RunUntil(called, 4.9f));
		Assert.True(RunUntil(called, 0.2f));
		Assert.NotNull(Clone("list15"));

		int score = c_score.score;
		c_game.alienMomsHelth = 0;
		Frames(2);
		Assert.False(boss.active || create_alien_game.alienMomAlive);
		Renderer die = c_game.obj.GetComponentsInChildren<Renderer>().Single(r => r.name == "alienMomDie(Clone)");
		Assert.Same(boss.GetComponent<create_alien_game>().momDieMat[0], die.sharedMaterial);
		c_number_label award = Object.FindObjectsOfType(typeof(c_number_label)).Cast<c_number_label>().Single(l => l.isMom);
		// The award is 1000 for each level, so level 3 gives 3000.
		Assert.Equal(3000, award.score);
		// The check is `>=` because other points may be added in the same frames.
		Assert.True(c_score.score >= score + 3000);
		Assert.Equal(0f, object_mass.mas["coast_slime"].transform.localScale.x);
		NoExceptions();
	}

	[Fact]
	public void Job10_MenuAlienDropsAliensAndADevTapKillsTheBoss()
	{
		StartGame();
		Host.Run(1.1f);
		Transform alien = GameObject.Find("menu_alien").GetComponentsInChildren<Transform>().Single(t => t.name == "alien");
		// The dropped menu alien is pushed down with a force of -100 after 1.1 s.
		Assert.Equal(-100f, alien.constantForce.force.y);

		// The developer flag is what lets a tap on the menu alien kill the boss at once.
		load.devMenu = true;
		Tap("menu_alien");
		Assert.True(load.oneShoot);
		Assert.Equal(1f, c_game.alienMomsHelth);
		Assert.True(Clone("alienMomDie").GetComponent<level_complete>().fake);
		Assert.Null(GameObject.Find("menu_alien"));
		NoExceptions();
	}

	[Fact]
	public void Job15_LandedAliensFillTheCoastBarAndTheClockSendsTheBulldozer()
	{
		StartGame();
		Collider coast = GameObject.Find("coast_col").collider;
		Play(2);
		UntilDrop();

		for (int i = 1; i <= 10; i++)
		{
			// Ten aliens are made at x = -400 to -40 in steps of 40, at y = -300, each with the
			// collider, body and end script that a landing needs.
			GameObject alien = FirstScene.Make("alien", c_game.obj.transform, -440 + 40 * i, -300, 0, typeof(BoxCollider), typeof(Rigidbody), typeof(ConstantForce), typeof(c_alienend));
			FirstScene.Make("body", alien.transform, 0, 0, 0);
			// One frame lets the new alien's components start before its trigger with the coast
			// fires.
			Frames(1);
			Host.Trigger("OnTriggerEnter", alien.collider, coast);
		}
		Assert.Equal(10, c_alienend.alienFinishCount);
		Assert.True(RunUntil(() => load.coast_bar == 10, 2));
		Frames(1);
		Assert.NotNull(c_game.buldozerClock);
		Assert.Equal(10, c_alien.ningePos.Count);
		Host.Run(3);
		// After ten landings the slime stands at about half scale, and the bar's needle has moved
		// into view.
		Assert.InRange(object_mass.mas["coast_slime"].transform.localScale.x, 0.5f, 0.51f);
		Assert.InRange(object_mass.mas["coast_bar_needle"].transform.localPosition.x, -10f, -4f);

		// After the clock's 30 s the bulldozer clears the landed aliens and the slime, and leaves.
		Assert.False(RunUntil(() => c_game.buldozer, 26));
		Assert.True(RunUntil(() => c_game.buldozer, 2));
		Assert.Null(c_game.buldozerClock);
		Assert.Equal(0, load.coast_bar);
		Assert.True(RunUntil(() => !c_game.buldozer, 25));
		Assert.Empty(c_alien.ningePos);
		Assert.Null(GameObject.Find("ninge"));
		Assert.Equal(0, c_alienend.alienFinishCount);
		Assert.Equal(0f, object_mass.mas["coast_slime"].transform.localScale.x);
		// A needle at x = -1000 is parked out of view, matching an empty bar.
		Assert.Equal(-1000f, object_mass.mas["coast_bar_needle"].transform.localPosition.x);
		NoExceptions();
	}

	[Fact]
	public void Job15_FullCoastEndsTheGameAndTheScoreTakesItsRowInTheTable()
	{
		StartGame();
		Play(2);
		Frames(1);
		c_store.sStore.name = "Tester";
		c_store.sStore.highScore = 600;
		// The table holds seven rows in descending order.
		c_store.sStore.scoreBoardScore = new System.Collections.Generic.List<int> { 1000, 900, 800, 700, 500, 400, 300 };
		c_store.sStore.scoreBoardName = "abcdefg".Select(c => c.ToString()).ToList();
		c_store.sStore.scoreBoardDate = "abcdefg".Select(c => "day " + c).ToList();

		// A score of 650 with the coast bar, the landed count and the coast timer all at 20 must
		// end the game within two frames.
		c_score.score = 650;
		load.coast_bar = 20;
		c_alienend.alienFinishCount = 20;
		c_alien_coast.timer = 20;
		Frames(2);

		Assert.True(c_game.obj == null);
		Assert.NotNull(Clone("game_over"));
		Assert.Equal((0, 0, 0f), (load.coast_bar, c_alienend.alienFinishCount, c_game.timer_to_alienDrop));
		// 650 beats the stored 600, so it becomes the new high score.
		Assert.Equal(650, c_store.sStore.highScore);
		// 650 falls between 700 and 500, giving place 4 counted from 0. The row is inserted there
		// and the table is cut back to seven rows, which drops 300 and "g".
		Assert.Equal(4, c_game_over.currentScorePlace);
		Assert.Equal(new[] { 1000, 900, 800, 700, 650, 500, 400 }, c_store.sStore.scoreBoardScore);
		Assert.Equal(new[] { "a", "b", "c", "d", "Tester", "e", "f" }, c_store.sStore.scoreBoardName);
		// The new row's date is today's short date in the current culture.
		Assert.Equal(DateTime.Now.ToShortDateString(), c_store.sStore.scoreBoardDate[4]);
		Assert.Equal(7, c_store.sStore.scoreBoardDate.Count);
		NoExceptions();
	}
}
