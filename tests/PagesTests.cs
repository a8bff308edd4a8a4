// Jobs 16, 17, 22 and 25: the level's end and its result pages, the score and number displays, the
// developer menu with the FPS counter, and the watermark.
using System.IO;
using System.Linq;
using UnityEngine;
using UnityStandIn;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Result pages, the level banner, number displays, the developer menu and the watermark, driven by
/// Host.Run, which counts in seconds, and Frames, which steps single frames.
/// </summary>
public class PagesTests : GameTest
{
	/// <summary>
	/// Throws if no object has the name, since Find then gives null, so use it only where the
	/// object must exist.
	/// </summary>
	static string Text(string name) { return GameObject.Find(name).GetComponent<GameLabelScript>().text; }

	// Level lvl (hints seen) played until the mothership has dropped, with the level's end as FirstScene
	// holds it: the boss's death model and the result pages it opens.
	static void PlayToTheBoss(int lvl)
	{
		PlayLevel(lvl);
		// Callers set alienMomsHelth to 0 themselves after this wait to start the boss's death.
		Host.Run(8);
	}

	[Fact]
	public void Job16_BossDeathSavesTheLevelAndTheResultPagesCountAndClose()
	{
		PlayToTheBoss(3);
		c_score.score = 5000000;
		// Three kinds get counts: one seen and none killed, 25 seen and 20 killed, one seen and
		// one killed; they come back below as the rows count0, count1 and count2.
		c_alien_kill_counts.aliensWere[8] = 1;
		c_alien_kill_counts.aliensWere[0] = 25;
		c_alien_kill_counts.aliensWereKilled[0] = 20;
		c_alien_kill_counts.aliensWere[3] = c_alien_kill_counts.aliensWereKilled[3] = 1;
		c_game.alienMomsHelth = 0; // the last rocket's hit

		Host.Run(1);
		// One second after the death the level has gone from 3 to 4, and the saved score is the
		// 5000000 in c_score plus 3000 from the death; timerState stays 0 while the pages are up.
		Assert.Equal(4, c_store.sStore.lvl);
		Assert.Equal(5003000, c_store.sStore.score);
		Assert.Contains("<lvl>4</lvl>", File.ReadAllText(Path.Combine(dataDir, "preferences.xml")));
		Assert.Contains("Try show rate dialog", Host.log);
		Assert.Equal(0, c_mouse_orbit.timerState);
		Assert.NotNull(GameObject.Find("killlist"));
		Renderer[] icons = GameObject.Find("killlist").GetComponent<c_colorize_alien>().turnToColorize.Select(o => o.renderer).ToArray();
		Assert.Equal(("torpeda", "serfer2alien", "oil_2", "zigzag"), (icons[0].sharedMaterial.name, icons[1].sharedMaterial.mainTexture.name, icons[2].sharedMaterial.mainTexture.name, icons[3].sharedMaterial.name));

		Host.Run(1);
		Assert.NotNull(GameObject.Find("count1")); // a row with no kills is done at once
		Assert.Null(GameObject.Find("icon2")); // the next row waits for the counter
		// Two more seconds run all three rows; the total is still counting, so it is only held
		// between 1 and one below the final 5003000.
		Host.Run(2);
		Assert.Equal("*0 / 1", Text("count0"));
		Assert.Equal("*20 / 25", Text("count1"));
		Assert.Equal("*1 / 1", Text("count2"));
		int counted = int.Parse(Text("total"));
		Assert.InRange(counted, 1, 5002999);

		Host.Tap(512, 384);
		Frames(2);
		Assert.Equal("5003000", Text("total")); // closing shows the full score at once
		Host.Run(1.5f);
		Assert.Null(GameObject.Find("killlist"));
		Assert.Null(GameObject.Find("duallist(Clone)"));
		// After the close, play can go on: the timer is back at 1 and the finished level's counts
		// are cleared, aliensWere[0] from 25 to 0.
		Assert.Equal(1, c_mouse_orbit.timerState);
		Assert.Equal(18f, c_game.alienMomsHelth); // level 4 prepared
		Assert.Equal(0, c_alien_kill_counts.aliensWere[0]);
		NoExceptions();
	}

	[Fact]
	public void Job16_QuitWhileTheBossDiesKeepsTheLevel()
	{
		PlayToTheBoss(2);
		c_game.alienMomsHelth = 0;
		Frames(2);

		// Quitting two frames into the death must keep the stored level at 2 and open no result
		// page.
		Application.Quit();
		Host.Run(1);

		Assert.Null(GameObject.Find("alienMomDie(Clone)"));
		Assert.Equal(2, c_store.sStore.lvl);
		Assert.Null(GameObject.Find("killlist"));
		NoExceptions();
	}

	[Fact]
	public void Job16_PageClosesOnAFreshPressOnceSettledAndShowsOneAdIn120Seconds()
	{
		StartGame();
		GameObject prefab = FirstScene.gamePrefab.GetComponent<c_game>().list9Pref;
		// Zone index 2 is set on the prefab so that the interstitial request in the log can be
		// matched by its number.
		prefab.GetComponent<kill_list>().interstitialZoneIndex = 2;
		c_smooth_rotation turn = (Object.Instantiate(prefab) as GameObject).GetComponent<c_smooth_rotation>();

		Host.Press(512, 384);
		Frames(3);
		Host.Run(1);
		Host.Release();
		Frames(2);
		Assert.Equal(70f, turn.distAngle); // a press begun while it turned does not close it

		// Escape closes it: the page aims one degree further, to 71, turns at speed 80 and is
		// destroyed 1.5 seconds later.
		Host.Key(KeyCode.Escape);
		Frames(1);
		Assert.Equal(71f, turn.distAngle);
		Assert.Equal(80f, turn.speed);
		Host.Run(1.5f);
		Assert.Null(GameObject.Find("list09(Clone)"));

		turn = (Object.Instantiate(prefab) as GameObject).GetComponent<c_smooth_rotation>();
		Host.Run(1);
		Host.Tap(512, 384);
		Assert.Equal(71f, turn.distAngle);
		Assert.Equal(-80f, turn.speed);
		// The two closes come a few seconds apart, so only one of them asks for an interstitial.
		Assert.Single(Host.log, "Try show interstitial screen with zone index 2");
		NoExceptions();
	}

	[Fact]
	public void Job17_ScoreLabelAndLevelBannerFollowTheGame()
	{
		PlayToTheBoss(7);
		c_score.score = 1234;
		Frames(1);
		Assert.Equal("1234", Text("score_label"));
		Assert.True(c_level_number.lvltext.active); // the drop showed the banner
		Assert.Equal("7", Text("lvl0"));
		Renderer digit = GameObject.Find("lvl0").renderer;

		Host.Run(2.5f);
		// At 2.5 seconds the digit is part-way faded; a second later the banner is off and its
		// alpha is back at 1 for the next showing.
		Assert.InRange(digit.material.color.a, 0.1f, 0.9f);
		Host.Run(1);
		Assert.False(c_level_number.lvltext.active);
		Assert.Equal(1f, digit.material.color.a);

		c_game.alienMomsHelth = 0;
		Frames(3);
		Assert.True(c_score.score >= 8234); // the boss's 7000 and the enemies it takes along
		Assert.Equal(c_score.score.ToString(), Text("score_label"));
		NoExceptions();
	}

	[Fact]
	public void Job17_LevelBannerMovesLeftForJapanese()
	{
		Host.systemLanguage = SystemLanguage.Japanese;
		StartGame();
		Assert.Equal(-72f, c_level_number.lvltext.transform.localPosition.x);
	}

	[Fact]
	public void Job17_CloudNumberDrawsOneGlyphACharacter()
	{
		StartGame();
		c_cloud_number cloud = FirstScene.Make("cloud", null, 0, 0, -30, typeof(c_cloud_number)).GetComponent<c_cloud_number>();
		cloud.text = "+25*";
		Frames(1);

		Transform t = cloud.transform;
		Assert.Equal(4, t.childCount);
		// Glyphs sit 26 apart and are centred on 0, so four of them start at -39; each uses a 1/16
		// wide texture cell, digits the cell of their value and '+' and '*' cells 11 and 10.
		float[] x = { -39, -13, 13, 39 }, cell = { 11, 2, 5, 10 };
		for (int i = 0; i < 4; i++)
		{
			Assert.Equal(x[i], t.GetChild(i).localPosition.x, 3);
			Assert.Equal(cell[i] / 16f, t.GetChild(i).renderer.material.mainTextureOffset.x, 5);
		}

		cloud.text = "7";
		// reStart is called after the text change; the single glyph then sits at 13 and uses cell
		// 7.
		cloud.reStart();
		Frames(1);
		Assert.Equal(1, t.childCount);
		Assert.Equal(13f, t.GetChild(0).localPosition.x, 3);
		Assert.Equal(7 / 16f, t.GetChild(0).renderer.material.mainTextureOffset.x, 5);
		NoExceptions();
	}

	[Fact]
	public void Job17_TutorialScoreLabelShowsAPlusAddsNothingAndGoes()
	{
		StartGame();
		Object.Instantiate(FirstScene.gamePrefab.GetComponent<c_game>().list5Pref);

		Host.Run(3);
		GameObject label = GameObject.Find("score_label_tutorial(Clone)");
		Assert.Equal("+200", label.GetComponent<GameLabelScript>().text);
		Vector3 from = label.transform.localPosition;
		Host.Run(1);
		// Within one second the label rises more than 20 units; it adds nothing to c_score and is
		// gone 5.1 seconds after it was made.
		Assert.True(label.transform.localPosition.y > from.y + 20);
		Assert.Equal(0, c_score.score);
		Host.Run(1.1f);
		Assert.Null(GameObject.Find("score_label_tutorial(Clone)"));
		NoExceptions();
	}

	// One press that slides over the named buttons in turn and is released over the last, as the start's drag.
	static void Slide(params string[] names)
	{
		// Each object's screen point goes in as an x, y pair, so Host.Drag gets one flat list of
		// coordinates; the frame after the release lets the menu react.
		Host.Drag(names.SelectMany(name => { Vector2 p = ScreenOf(GameObject.Find(name)); return new[] { p.x, p.y }; }).ToArray());
		Frames(1);
	}

	[Fact]
	public void Job22_PressSequenceOpensTheDevMenuWithLevelPickerAndFps()
	{
		StartGame();
		// The press has to cross play between the two music_on, sound_on pairs; the next test
		// shows that without it nothing opens.
		Slide("music_on", "sound_on", "play", "music_on", "sound_on");

		Assert.True(load.devMenu);
		GameObject plus = GameObject.Find("rocketplus");
		Assert.Same(FirstScene.menu.transform, plus.transform.parent.parent);
		// Opening the developer menu also sets the stored gameTime to 999.
		Assert.Equal(999f, c_store.sStore.gameTime);
		Assert.True(FirstScene.fps.active);
		Host.Run(1.5f);
		Assert.InRange(int.Parse(FirstScene.fps.GetComponent<c_fps>().tfps.GetComponent<GameLabelScript>().text), 30, 31); // 30 frames a second, one more as the clock's float sums round

		Tap(plus);
		// From the default level 1 one tap on rocketplus gives 2, and digit0 shows texture cell 2.
		Assert.Equal(2, c_store.sStore.lvl);
		Assert.Equal(2 / 16f, GameObject.Find("digit0").renderer.material.mainTextureOffset.x);
		NoExceptions();
	}

	[Fact]
	public void Job22_SequenceWithoutPlayOpensNothing()
	{
		StartGame();
		Slide("music_on", "sound_on", "music_on", "sound_on");
		Assert.False(load.devMenu);
		Assert.Null(GameObject.Find("rocketplus"));
	}

	[Fact]
	public void Job22_DevLevelStepsOncePerPressWithin1To99()
	{
		StartGame();
		c_store.sStore.lvl = 46;
		Slide("music_on", "sound_on", "play", "music_on", "sound_on");
		Vector2 plus = ScreenOf(GameObject.Find("rocketplus"));

		Host.Press(plus.x, plus.y);
		// Held for four frames, the press still steps the level once, 46 to 47; digit0 shows the
		// units, 7, and digit1 the tens, 4.
		Frames(4);
		Host.Release();
		Frames(1);
		Assert.Equal(47, c_store.sStore.lvl);
		Assert.Equal(7 / 16f, GameObject.Find("digit0").renderer.material.mainTextureOffset.x);
		Assert.Equal(4 / 16f, GameObject.Find("digit1").renderer.material.mainTextureOffset.x);

		c_store.sStore.lvl = 99;
		// At the bounds the buttons leave the level as it is: 99 does not go up and 1 does not go
		// down.
		Tap("rocketplus");
		Assert.Equal(99, c_store.sStore.lvl);
		c_store.sStore.lvl = 1;
		Tap("rocketminus");
		Assert.Equal(1, c_store.sStore.lvl);
		NoExceptions();
	}

	[Fact]
	public void Job22_CoastTapStartsOneBulldozerOnlyInDevMode()
	{
		PlayLevel(1);
		load.coast_bar = 5;
		Tap("coast");
		// Outside the developer menu a tap on coast with coast_bar at 5 starts no bulldozer.
		Assert.False(c_game.buldozer);

		Tap("menu_button");
		Slide("music_on", "sound_on", "play", "music_on", "sound_on");
		Tap("play");
		Tap("coast");
		// Two taps in developer mode still give one bulldozer, and the bar is spent down to 0.
		Tap("coast");

		Assert.True(c_game.buldozer);
		Assert.Equal(0, load.coast_bar);
		Assert.Single(c_game.obj.GetComponentsInChildren<Transform>(), t => t.name == "buldozer(Clone)");
		NoExceptions();
	}

	[Fact]
	public void Job25_WatermarkShowsItsTextAndBlinksEvery23Seconds()
	{
		StartGame();
		GameObject mark = GameObject.Find("notfordestrib");
		Assert.Equal("not for distribution\nDallebex Anzhuo copy", mark.GetComponent<TextMesh>().text);
		Assert.Equal(Color.black, mark.renderer.material.color);
		Assert.False(mark.renderer.enabled);

		Host.Run(23.2f);
		// Counted from the start, the mark is hidden at 23.2 and 42.7 seconds, shown at 43.7 and
		// hidden again at 46.7.
		Assert.False(mark.renderer.enabled);
		Host.Run(19.5f);
		Assert.False(mark.renderer.enabled);
		Host.Run(1);
		Assert.True(mark.renderer.enabled);
		Host.Run(3);
		Assert.False(mark.renderer.enabled);
		NoExceptions();
	}
}
