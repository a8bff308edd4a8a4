// Jobs 1, 2, 5, 6, 7 and 8: start-up and saved preferences, the main menu, play / new game / resume,
// pause to menu, the score board with the player's name, and the Android bridge.
using System.IO;
using System.Linq;
using UnityEngine;
using UnityStandIn;
using Xunit;

/// <summary>
/// Session flow from start-up to quit: preferences on disk in dataDir, the menu, play, pause and
/// resume, the score board and messages to and from the Android side, read back through the game's
/// statics and Host's log.
/// </summary>
public class SessionTests : GameTest
{
	/// <summary>
	/// Host logs each call to the Android activity with this prefix, followed by the method and its
	/// arguments, as in showBanner(top, 0).
	/// </summary>
	const string Java = "JNI com.dortador.webplugin.MainActivity.";

	string Prefs { get { return Path.Combine(dataDir, "preferences.xml"); } }

	// A preferences file as an earlier session left it, written by the game's own store.
	static void Saved(int lvl, bool music)
	{
		// byDefault comes first, so only the level, music and the table differ from a fresh store;
		// the three table lists get equal counts because row i of the board reads entry i of each
		// list.
		c_store.byDefault();
		c_store.sStore.lvl = lvl;
		c_store.sStore.music = music;
		c_store.sStore.scoreBoardScore.AddRange(new[] { 900, 300 });
		c_store.sStore.scoreBoardName.AddRange(new[] { "Ann", "Bob" });
		c_store.sStore.scoreBoardDate.AddRange(new[] { "1.2.2020", "3.4.2021" });
		c_store.fSave();
	}

	// The app closed and opened again: a new scene and the game's statics as at load, the same data folder.
	void Restart()
	{
		// Statics and Host are reset but dataDir is kept, so StartGame reads the preferences that
		// the earlier session wrote.
		Statics.Reset();
		Host.Reset();
		Host.echo = false;
		FirstScene.Settings(dataDir);
		StartGame();
	}

	static string Text(GameObject go)
	{
		GameLabelScript label = go.GetComponent<GameLabelScript>();
		// Falls back to new_label when the object has no GameLabelScript.
		return label != null ? label.text : go.GetComponent<new_label>().text;
	}

	/// <summary>
	/// The true argument includes inactive children, so rows can be found while parts of the board
	/// are hidden; a name that is not there throws from First.
	/// </summary>
	static GameObject Board(string name) { return FirstScene.scoreBoard.GetComponentsInChildren<Transform>(true).First(t => t.name == name).gameObject; }

	// A mine timer the game left at the scene's root (its prefab carries c_hide_move).
	static GameObject Hidden(float z) { return (GameObject)Object.Instantiate(Resources.Load("Prefabs/alien_mine_timer"), Vector3.forward * z, Quaternion.identity); }

	// A game started from the menu with a looping sound of its own playing.
	static AudioSource PlayWithASound()
	{
		StartGame();
		Tap("play");
		AudioSource playing = c_game.obj.audio;
		playing.clip = load.counter.clip;
		playing.loop = true;
		playing.Play();
		// Three frames let the looping sound advance, so the time recorded on pause is above 0.
		Frames(3);
		return playing;
	}

	[Fact]
	public void FirstStartWithoutPreferencesWritesDefaults()
	{
		// The file must not exist yet; the start both creates it and writes level 1 into it.
		Assert.False(File.Exists(Prefs));

		StartGame();

		Assert.True(File.Exists(Prefs));
		Assert.Contains("<lvl>1</lvl>", File.ReadAllText(Prefs));
		Assert.Equal(1, c_store.sStore.lvl);
		Assert.True(c_store.sStore.sound);
		Assert.True(c_store.sStore.music);
		Assert.Equal(1f, AudioListener.volume);
		Assert.NotNull(GameObject.Find("sound_on"));
		Assert.NotNull(GameObject.Find("music_on"));
		NoExceptions();
	}

	[Fact]
	public void Job1_SettingsProgressAndTableSurviveARestart()
	{
		StartGame();
		Tap("sound_on");
		c_store.sStore.lvl = 4;
		c_store.sStore.score = 1234;
		c_store.sStore.tutorials[3] = true;
		c_store.sStore.scoreBoardScore.Add(800);
		c_store.sStore.scoreBoardName.Add("Zed");
		c_store.sStore.scoreBoardDate.Add("5.6.2022");
		// The values set above are saved by the quit, as Restart then reads them back.
		Application.Quit();
		Assert.True(Host.quit);

		Restart();

		Assert.False(c_store.sStore.sound);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(0f, load.listSound.volume);
		Assert.NotNull(GameObject.Find("sound_off"));
		Assert.Null(GameObject.Find("sound_on"));
		Assert.Equal(4, c_store.sStore.lvl);
		Assert.Equal(1234, c_score.score);
		Assert.True(c_store.sStore.tutorials[3]);
		// The tutorial flags come back as 17 entries, with index 3 still set.
		Assert.Equal(17, c_store.sStore.tutorials.Length);
		Assert.Equal(new[] { 800 }, c_store.sStore.scoreBoardScore);
		Assert.Equal(new[] { "Zed" }, c_store.sStore.scoreBoardName);
		NoExceptions();
	}

	[Fact]
	public void Job2_MenuStartRequestsBannerAndShowsSavedIconsAndCoast()
	{
		Saved(2, false);
		// Build and a single Step frame take the place of StartGame, so the coast can be hidden
		// before the menu's first frame shows it again.
		FirstScene.Build();
		// As the scene holds them before the menu starts: the coast hidden.
		object_mass.mas["coast"].active = false;
		object_mass.mas["coast_wave"].active = false;
		Host.Frame(Step);

		Assert.Contains(Java + "showBanner(top, 0)", Host.log);
		Assert.NotNull(GameObject.Find("music_off"));
		Assert.Null(GameObject.Find("music_on"));
		Assert.NotNull(GameObject.Find("sound_on"));
		Assert.Null(GameObject.Find("sound_off"));
		Assert.True(object_mass.mas["coast"].active);
		Assert.True(object_mass.mas["coast_wave"].active);
		// The music source loops and keeps to the music setting alone.
		Assert.Equal("reggy1mono", c_bgm.reggy.clip.name);
		Assert.True(c_bgm.reggy.loop && c_bgm.reggy.ignoreListenerVolume);
		Assert.False(c_bgm.reggy.isPlaying);
		NoExceptions();
	}

	[Fact]
	public void Job2_EscapeClosesTheScoreBoardElseAsksAboutExit()
	{
		StartGame();
		Tap("score");
		Assert.True(FirstScene.scoreBoard.active);

		// The first Escape only closes the open board; the exit question comes on the second, with
		// the language name as its argument.
		Host.Key(KeyCode.Escape);
		Frames(2);

		Assert.False(FirstScene.scoreBoard.active);
		Assert.NotNull(GameObject.Find("menu"));
		Assert.DoesNotContain(Host.log, l => l.StartsWith(Java + "showExitQuery"));

		Host.Key(KeyCode.Escape);
		Frames(1);

		Assert.Contains(Java + "showExitQuery(English)", Host.log);
		Assert.NotNull(GameObject.Find("menu"));
		NoExceptions();
	}

	[Fact]
	public void Job2_PlayOnPlaysOnStartAndOnEachEnable()
	{
		StartGame();
		GameObject prefab = Host.Prefab(null);
		AudioSource source = prefab.AddComponent<AudioSource>();
		source.clip = load.counter.clip;
		source.loop = true;
		source.playOnAwake = false;
		// playOnAwake is off, so any playing below comes from play_on.
		prefab.AddComponent<play_on>().onEnable = true;

		GameObject go = Object.Instantiate(prefab) as GameObject;
		// Stopped right after creation, so the next frame's start has to play it.
		go.audio.Stop();
		Frames(1);
		Assert.True(go.audio.isPlaying);

		go.audio.Stop();
		go.active = false;
		// Deactivating and activating again restarts it at once, with no frame in between.
		go.active = true;
		Assert.True(go.audio.isPlaying);
		NoExceptions();
	}

	[Fact]
	public void Job5_PlayRemovesMenuSavesAndCreatesTheGame()
	{
		Saved(3, true);
		StartGame();
		// rate is changed after the start and found in the file after play, so play saves.
		c_store.sStore.rate = 5;

		Tap("play");

		Assert.Null(GameObject.Find("menu"));
		Assert.NotNull(c_game.obj);
		Assert.True(c_game.obj.active);
		Assert.True(c_game.isPlay);
		Assert.Equal(3, c_store.sStore.lvl);
		Assert.Contains("<rate>5</rate>", File.ReadAllText(Prefs));
		// In the game the music drops to 0.1 and the coast's y scale is 1.4; in the menu they are
		// 1 and 0.8, as the pause test checks.
		Assert.Equal(0.1f, c_bgm.reggy.volume);
		Assert.Equal(1.4f, object_mass.mas["coast"].transform.localScale.y);
		NoExceptions();
	}

	[Fact]
	public void Job5_NewGameClearsProgressBeforeSaving()
	{
		Saved(5, true);
		c_store.sStore.score = 900;
		// Written to the file before StartGame, so the start loads score 900 and the new game has
		// progress to clear.
		c_store.sStore.gameTime = 100;
		c_store.sStore.tutorials[2] = true;
		c_store.fSave();
		StartGame();
		Assert.Equal(900, c_score.score);

		Tap("newgame");

		Assert.Equal(1, c_store.sStore.lvl);
		Assert.Equal(0, c_store.sStore.score);
		Assert.Equal(0, c_score.score);
		Assert.Equal(0f, c_store.sStore.gameTime);
		Assert.DoesNotContain(true, c_store.sStore.tutorials);
		string saved = File.ReadAllText(Prefs);
		Assert.Contains("<lvl>1</lvl>", saved);
		Assert.Contains("<score>0</score>", saved);
		Assert.True(c_game.isPlay);
		Assert.Equal(new[] { "Ann", "Bob" }, c_store.sStore.scoreBoardName);
		NoExceptions();
	}

	[Fact]
	public void Job5_ResumeRestoresPausedSoundsAndHiddenObjects()
	{
		AudioSource playing = PlayWithASound();
		GameObject hidden = Hidden(-3);
		Tap("menu_button");
		float time = playing.time;
		Assert.False(c_game.obj.active);
		// Five menu frames pass; the sound must resume at the time it had when paused.
		Frames(5);

		Tap("play");

		Assert.True(c_game.obj.active);
		Assert.True(c_game.isPlay);
		Assert.Null(GameObject.Find("menu"));
		Assert.Equal(-3f, hidden.transform.localPosition.z, 3);
		Assert.True(playing.isPlaying);
		Assert.Equal(time, playing.time, 3);
		// The record of paused sounds is emptied once it has been used.
		Assert.Empty(c_menu_button.tempBools);
		NoExceptions();
	}

	[Fact]
	public void Job6_MenuButtonRecordsSoundsHidesTheGameAndOpensTheMenu()
	{
		AudioSource playing = PlayWithASound();
		GameObject hidden = Hidden(-3);

		Tap("menu_button");

		Assert.False(c_game.isPlay);
		Assert.False(c_game.obj.active);
		Assert.NotNull(GameObject.Find("menu"));
		Assert.NotNull(GameObject.Find("play"));
		Assert.Equal(-1003f, hidden.transform.localPosition.z, 3);
		// tempAudio, tempBools and tempnumbers are read at one index, so entry i of each belongs
		// to the same source: it was playing and had a time above 0.
		int i = System.Array.IndexOf(c_menu_button.tempAudio, playing);
		Assert.True(c_menu_button.tempBools[i]);
		Assert.True(c_menu_button.tempnumbers[i] > 0);
		Assert.Equal(1f, c_bgm.reggy.volume);
		Assert.Equal(0.8f, object_mass.mas["coast"].transform.localScale.y);
		NoExceptions();
	}

	[Fact]
	public void Job6_ReleaseOnTheButtonAfterAPressElsewhereDoesNotPause()
	{
		StartGame();
		Tap("play");
		Vector2 button = ScreenOf(GameObject.Find("menu_button"));

		// The press starts away from the button and is released on it; only a press that begins on
		// the button pauses.
		Host.Drag(button.x - 300, button.y - 200, button.x, button.y);

		Assert.True(c_game.isPlay);
		Assert.Null(GameObject.Find("menu"));
		NoExceptions();
	}

	[Fact]
	public void Job6_EscapeAndMenuKeysPauseExceptUnderAHintPage()
	{
		StartGame();
		Tap("play");
		// Three seconds in, a hint page has paused the game, so the first Escape opens no menu and
		// the pause is over two seconds later.
		Host.Run(3);
		Assert.True(pause_game.pause);

		Host.Key(KeyCode.Escape);
		Frames(1);
		Assert.Null(GameObject.Find("menu"));
		Host.Run(2);
		Assert.False(pause_game.pause);

		Host.Key(KeyCode.Escape);
		Frames(1);
		Assert.False(c_game.isPlay);
		Assert.NotNull(GameObject.Find("menu"));

		Tap("play");
		Assert.True(c_game.isPlay);
		Host.Key(KeyCode.Menu);
		Frames(1);
		Assert.False(c_game.isPlay);
		Assert.NotNull(GameObject.Find("menu"));
		NoExceptions();
	}

	[Fact]
	public void Pausing_AndResuming_SkipDestroyedHiddenObjectsWithoutMissingTheNext()
	{
		StartGame();
		Tap("play");
		GameObject a = Hidden(-1), b = Hidden(-2), c = Hidden(-3);
		// a is destroyed before the pause and b before the resume; c must still move both ways,
		// and the list of hidden objects ends with one entry.
		Object.DestroyImmediate(a);

		Tap("menu_button");
		Assert.Equal(-1002f, b.transform.localPosition.z, 3);
		Assert.Equal(-1003f, c.transform.localPosition.z, 3);
		Object.DestroyImmediate(b);

		Tap("play");
		Assert.Equal(-3f, c.transform.localPosition.z, 3);
		Assert.Single(c_hide_move.trans);
		NoExceptions();
	}

	[Fact]
	public void Job7_ScoreBoardShowsTheTableAndClosesBackToTheMenu()
	{
		Saved(1, true);
		StartGame();

		Tap("score");
		Frames(1);

		Assert.True(FirstScene.scoreBoard.active);
		Assert.Null(GameObject.Find("menu"));
		Assert.Contains(Java + "showBanner(bottom, 0)", Host.log);
		// row<i>_<j> is row i, column j: the name with its place number, then the score, then the
		// date.
		Assert.Equal("1. Ann", Text(Board("row0_0")));
		Assert.Equal("900", Text(Board("row0_1")));
		Assert.Equal("1.2.2020", Text(Board("row0_2")));
		Assert.Equal("2. Bob", Text(Board("row1_0")));
		Assert.Equal("3.4.2021", Text(Board("row1_2")));

		Tap("close");

		Assert.False(FirstScene.scoreBoard.active);
		Assert.NotNull(GameObject.Find("menu"));
		Assert.NotNull(GameObject.Find("play"));
		NoExceptions();
	}

	[Fact]
	public void Job7_PlayerNameKeepsSixCharactersInSettingsAndTable()
	{
		Saved(1, true);
		StartGame();
		Tap("score");
		// With a game-over place of 1, the new name replaces the second name in the table.
		c_game_over.currentScorePlace = 1;

		Tap("player_name");
		Assert.Equal("Player", iPhoneKeyboard.current.text);
		iPhoneKeyboard.current.text = "Sailor77";
		iPhoneKeyboard.current.done = true;
		Frames(1);

		Assert.Equal("Sailor", c_store.sStore.name);
		Assert.Equal("Sailor", Text(Board("name_text")));
		Assert.Equal(new[] { "Ann", "Sailor" }, c_store.sStore.scoreBoardName);
		NoExceptions();
	}

	[Fact]
	public void PlayerName_RejectsOtherCharactersAndTouchesNoTableRowBeforeAGameOver()
	{
		Saved(1, true);
		StartGame();
		Tap("score");

		Tap("player_name");
		iPhoneKeyboard first = iPhoneKeyboard.current;
		// The angle-bracket text is refused: the name stays Player and a fresh keyboard opens with
		// Player in it.
		first.text = "<a>";
		first.done = true;
		Frames(1);

		Assert.Equal("Player", c_store.sStore.name);
		Assert.NotSame(first, iPhoneKeyboard.current);
		Assert.Equal("Player", iPhoneKeyboard.current.text);

		iPhoneKeyboard.current.text = "Kim";
		iPhoneKeyboard.current.done = true;
		Frames(1);

		Assert.Equal("Kim", c_store.sStore.name);
		// No game-over place was set here, so the table names stay as saved.
		Assert.Equal(new[] { "Ann", "Bob" }, c_store.sStore.scoreBoardName);
		NoExceptions();
	}

	[Fact]
	public void Job8_JavaMessagesRateAndExitSave()
	{
		StartGame();
		Assert.Contains("Pointers to classes inicialized", Host.log);
		PluginMessageReciever bridge = FirstScene.loader.GetComponent<PluginMessageReciever>();

		// RateCancel sets rate to 1 and RateOk sets it to 1000, and each is saved at once.
		bridge.ProcessMessageFromJava("RateCancel");
		Assert.Equal(1, c_store.sStore.rate);
		Assert.Contains("<rate>1</rate>", File.ReadAllText(Prefs));

		bridge.ProcessMessageFromJava("RateOk");
		Assert.Equal(1000, c_store.sStore.rate);
		Assert.Contains("<rate>1000</rate>", File.ReadAllText(Prefs));

		c_store.sStore.lvl = 7;
		// NeedExitProgram saves before quitting, so the level set just before is in the file.
		bridge.ProcessMessageFromJava("NeedExitProgram");
		Assert.True(Host.quit);
		Assert.Contains("<lvl>7</lvl>", File.ReadAllText(Prefs));
		Assert.Contains("Message from java recieved: NeedExitProgram", Host.log);
		NoExceptions();
	}

	[Fact]
	public void Job8_MoreGamesTapOpensTheWindowThroughJava()
	{
		StartGame();

		Tap("moreg");

		Assert.Contains(Java + "openMoreGamesWindow(http://games-store.example/baners/moregames/androidportrait.html)", Host.log);
		NoExceptions();
	}

	[Fact]
	public void Bridge_OffAndroidMakesNoJavaCalls()
	{
		// On another platform the same actions only log their attempts, and no line starts with
		// JNI.
		Host.platform = RuntimePlatform.IPhonePlayer;
		StartGame();

		Tap("moreg");
		Host.Key(KeyCode.Escape);
		Frames(1);

		Assert.Contains("Try open more games window", Host.log);
		Assert.Contains("Try show exit dialog", Host.log);
		Assert.DoesNotContain(Host.log, l => l.StartsWith("JNI"));
		NoExceptions();
	}
}
