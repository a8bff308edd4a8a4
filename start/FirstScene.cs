// The first scene and the prefabs, as the Unity editor would hold them: objects, the project's
// components on them and the inspector values the code reads. No game logic is written here.
using System;
using UnityEngine;
using UnityStandIn;
using Object = UnityEngine.Object;

public static class FirstScene
{
	public static GameObject camera, loader, menu, menuPrefab, gamePrefab, scoreBoard, fps;

	// The engine's settings: a 1024 x 768 screen and an orthographic camera 384 units high at half.
	public static void Settings(string dataFolder)
	{
		Host.screenWidth = 1024;
		Host.screenHeight = 768;
		Host.persistentDataPath = dataFolder;
		Host.dataPath = System.IO.Path.Combine(dataFolder, "Data");
		Host.platform = RuntimePlatform.Android;
	}

	public static GameObject Make(string name, Transform parent, float x, float y, float z, params Type[] components)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	// A tappable object: a box collider w x h, drawn by a quad.
	public static GameObject Button(string name, Transform parent, float x, float y, float w, float h, params Type[] components)
	{
		GameObject go = Make(name, parent, x, y, -50, components);
		go.AddComponent<BoxCollider>().size = new Vector3(w, h, 1);
		if (go.GetComponent<MeshRenderer>() == null) Sprite(go);
		return go;
	}

	public static void Sprite(GameObject go)
	{
		go.AddComponent<MeshFilter>();
		go.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("SimpleAlpha"));
	}

	public static void Build() { Host.LoadScene(Objects); }

	static void Objects()
	{
		camera = Make("Main Camera", null, 0, 0, -500, typeof(Camera));
		camera.tag = "MainCamera";
		camera.camera.orthographicSize = 384;
		// c_mouse_orbit reads the camera in Awake, and runs first in every frame.
		camera.AddComponent<c_mouse_orbit>();
		camera.AddComponent<AudioListener>();

		loader = Make("load", null, 0, 0, 0, typeof(localisation), typeof(Localization), typeof(prepare_font), typeof(load), typeof(PluginMessageReciever));
		Make("bgm", loader.transform, 0, 0, 0, typeof(c_bgm));

		Coast();
		Prefabs();
		Mothership();
		scoreBoard = ScoreBoard();
		fps = Make("fps", null, -440, 340, -60, typeof(c_fps));
		fps.GetComponent<c_fps>().tfps = Label("tfps", fps.transform, 0, 0, 2350, 1);

		menu = Object.Instantiate(menuPrefab) as GameObject;
		menu.GetComponent<c_menu>().scoreBoard = scoreBoard;
	}

	static void Coast()
	{
		GameObject coast = null;
		foreach (string name in new string[] { "coast", "coast_wave", "coast_slime", "coast_bar_needle" })
		{
			GameObject go = Make(name, null, 0, -354, -5, typeof(object_mass));
			Sprite(go);
			if (name == "coast") coast = go;
			if (name == "coast_bar_needle") go.transform.localPosition = new Vector3(-1000, 360, -40);
		}
		coast.AddComponent<c_coast>();
		coast.AddComponent<BoxCollider>().size = new Vector3(1024, 60, 1);
	}

	public static new_label Label(string name, Transform parent, float x, float y, float size, int type)
	{
		new_label label = Make(name, parent, x, y, -1, typeof(new_label)).GetComponent<new_label>();
		label.size = size;
		label.type = type;
		label.ancor = new Vector2(0.5f, 0.5f);
		return label;
	}

	// The score board: rank and name, score and date in seven rows, the player's name and a close button.
	static GameObject ScoreBoard()
	{
		GameObject board = Make("scoreboard", null, 0, 0, -45);
		for (int row = 0; row < 7; row++)
			for (int type = 0; type < 3; type++)
			{
				new_label label = Label("row" + row + "_" + type, board.transform, -300 + 300 * type, 200 - 50 * row, 2600, 1);
				score_board_text text = label.gameObject.AddComponent<score_board_text>();
				text.type = type;
				text.number = row;
				text.label = label;
			}
		GameObject name = Button("player_name", board.transform, 0, 280, 300, 60, typeof(c_player_name));
		name.GetComponent<c_player_name>().namem = Label("name_text", name.transform, 0, 0, 3000, 1);
		Button("close", board.transform, 390, -300, 100, 80, typeof(menuscore)).GetComponent<menuscore>().scoremenu = board;
		board.SetActiveRecursively(false);
		return board;
	}

	static void Prefabs()
	{
		GameObject devMenu = Host.Prefab("Prefabs/devMenu");
		c_dev_menu dev = devMenu.AddComponent<c_dev_menu>();
		Button("rocketminus", devMenu.transform, -120, -150, 80, 80);
		Button("rocketplus", devMenu.transform, 120, -150, 80, 80);
		dev.lvl = new GameObject[] { Make("digit0", devMenu.transform, 30, -150, -50), Make("digit1", devMenu.transform, -30, -150, -50) };
		foreach (GameObject digit in dev.lvl) Sprite(digit);

		gamePrefab = Game();
		menuPrefab = Menu();

		Creature("Prefabs/alien1", typeof(c_alien), typeof(ConstantForce), typeof(Rigidbody));
		Creature("Prefabs/alien2", typeof(c_alien), typeof(ConstantForce), typeof(Rigidbody));
		Creature("Prefabs/alien3", typeof(c_alien), typeof(ConstantForce), typeof(Rigidbody));
		Creature("Prefabs/zigzag", typeof(ConstantForce), typeof(Rigidbody));
		Creature("Prefabs/alien_torpeda", typeof(ConstantForce), typeof(Rigidbody));
		foreach (string bird in new string[] { "Prefabs/birdsmall", "Prefabs/birdbig" })
		{
			GameObject go = Creature(bird, typeof(c_sprite), typeof(c_linear_move), typeof(c_bird));
			go.GetComponent<c_bird>().big = bird.EndsWith("big");
			c_linear_move fly = go.GetComponent<c_linear_move>();
			fly.speed = -60;
			fly.destroyMin = -700;
			fly.destroyMax = 700;
		}
		for (int i = 1; i <= 4; i++)
		{
			c_ship ship = Creature("Prefabs/ship" + i, typeof(AudioSource), typeof(c_ship)).GetComponent<c_ship>();
			ship.shipType = i;
			ship.sos = ship.audio;
			ship.audio.playOnAwake = false;
		}
		Creature("Prefabs/dolphinAlpha", typeof(c_linear_move), typeof(c_dolphin));
		GameObject baken = Creature("Prefabs/baken", typeof(Rigidbody), typeof(ConfigurableJoint));
		baken.collider.enabled = false;
		Creature("Prefabs/anchor", typeof(Rigidbody), typeof(c_anchor)).rigidbody.isKinematic = true;
	}

	public static GameObject Creature(string path, params Type[] components)
	{
		GameObject go = Host.Prefab(path);
		Sprite(go);
		go.AddComponent<BoxCollider>().size = new Vector3(40, 40, 1);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	// The scene's level banner, the mothership that arrives and drops (its clip's events) and the boss.
	static void Mothership()
	{
		GameObject banner = Make("lvl", null, 0, 100, -40, typeof(c_level_number));
		banner.GetComponent<c_level_number>().number = new new_label[] { Label("lvl0", banner.transform, 60, 0, 5000, 1), Label("lvl1", banner.transform, 62, -2, 5000, 1) };

		GameObject ship = Make("alienShip", null, 0, 300, -10, typeof(c_alien_ship), typeof(Animation));
		Sprite(ship);
		ship.AddComponent<AudioSource>().playOnAwake = false;
		AnimationClip arrival = new AnimationClip { length = 8 };
		arrival.AddEvent(new AnimationEvent { time = 3, functionName = "drop" });
		arrival.AddEvent(new AnimationEvent { time = 8, functionName = "end" });
		ship.animation.AddClip(arrival, "alienplateanim");
		ship.animation.clip = arrival;

		GameObject mom = Make("alienM", null, 0, 330, -8, typeof(create_alien_game));
		Sprite(mom);
		create_alien_game boss = mom.GetComponent<create_alien_game>();
		boss.momDie = Host.Prefab(null);
		boss.momDieMat = new Material[] { new Material(Shader.Find("SimpleAlpha")), new Material(Shader.Find("SimpleAlpha")), new Material(Shader.Find("SimpleAlpha")) };
		boss.list11Pref = HintPage("list11", null);
		boss.list12Pref = HintPage("list12", null);
		boss.list15Pref = HintPage("list15", null);
	}

	// The main menu: play, new game, score board, more games, and the sound and music icon pairs.
	static GameObject Menu()
	{
		GameObject m = Host.Prefab("Prefabs/menu");
		m.name = "menu";
		m.AddComponent<object_mass>();
		m.AddComponent<c_menu>();
		c_play_button play = Button("play", m.transform, 0, 0, 200, 80, typeof(c_play_button), typeof(c_transform)).GetComponent<c_play_button>();
		play.game = gamePrefab;
		play.menuOrOther = m;
		c_play_button newGame = Button("newgame", m.transform, 0, -90, 200, 80, typeof(c_play_button), typeof(c_transform)).GetComponent<c_play_button>();
		newGame.game = gamePrefab;
		newGame.menuOrOther = m;
		newGame.reset = true;
		Button("score", m.transform, 0, -180, 200, 80, typeof(c_score_button), typeof(c_transform));
		Button("moreg", m.transform, 0, -270, 200, 80, typeof(c_moreg_button), typeof(c_transform));
		Button("sound_on", m.transform, -412, 316, 80, 80, typeof(c_sound_button), typeof(object_mass));
		Button("sound_off", m.transform, -412, 316, 80, 80, typeof(c_sound_button), typeof(object_mass));
		Button("music_on", m.transform, -312, 316, 80, 80, typeof(c_music_button), typeof(object_mass));
		Button("music_off", m.transform, -312, 316, 80, 80, typeof(c_music_button), typeof(object_mass));
		return m;
	}

	// The game that the play button creates: the session, the buoy chain, the pause button and the score.
	static GameObject Game()
	{
		GameObject g = Host.Prefab(null);
		g.name = "game";
		g.AddComponent<object_mass>();
		c_game game = g.AddComponent<c_game>();
		g.AddComponent<create_baken>();
		g.AddComponent<AudioSource>().playOnAwake = false;
		Button("menu_button", g.transform, 468, 346, 80, 60, typeof(c_menu_button));
		c_score score = Make("score_label", g.transform, 300, 340, -40, typeof(c_score)).GetComponent<c_score>();
		score.size = 2600;

		game.list1Pref = HintPage("list01", null);
		game.list2Pref = List02Page();
		game.list3Pref = HintPage("list03", null);
		game.list4Pref = HintPage("list04", null);
		game.list5Pref = HintPage("list05", null);
		game.list6Pref = HintPage("list06", null);
		game.list7Pref = HintPage("list07", null);
		game.list8Pref = HintPage("list08", null);
		game.list9Pref = HintPage("list09", null);
		game.list10Pref = HintPage("list10", null);
		game.list13Pref = HintPage("list13", null);
		game.list14Pref = HintPage("list14", null);
		game.list16Pref = HintPage("list16", null);
		return g;
	}

	// A hint page: it turns in, pauses the game and closes on a tap (kill_list); script is its own demo, if any.
	public static GameObject HintPage(string name, Type script)
	{
		GameObject page = Host.Prefab(null);
		page.name = name;
		page.transform.localPosition = new Vector3(0, 0, -60);
		Sprite(page);
		c_smooth_rotation turn = page.AddComponent<c_smooth_rotation>();
		turn.timer1 = false;
		turn.speed = 140;
		turn.distAngle = 70;
		page.AddComponent<kill_list>().rotateScript = turn;
		page.AddComponent<pause_game>();
		if (script != null) page.AddComponent(script);
		return page;
	}

	// The buoy hint: a finger that presses, drags a chain of buoys and releases, aliens that fall
	// and a ship that fires a rocket.
	public static GameObject List02Page()
	{
		GameObject page = HintPage("list02", null);
		GameObject layer = Make("destroyLayer", page.transform, 0, 0, 0);
		GameObject finger = Make("finger", page.transform, -100, -300, -2, typeof(c_move), typeof(c_finger_tap), typeof(pull_baken_tutorial));
		Sprite(finger);
		finger.SetActiveRecursively(false);
		list02 hint = page.AddComponent<list02>();
		hint.fingerMove = finger.GetComponent<c_move>();
		hint.fingerMove.timer1 = false;
		hint.destroyLayer = layer.transform;
		hint.alien = Host.Prefab(null);
		hint.alien.AddComponent<ConstantForce>();
		hint.shipPrefab = Host.Prefab(null);
		hint.shipPrefab.name = "ship";
		c_linear_move sail = hint.shipPrefab.AddComponent<c_linear_move>();
		sail.speed = -60;
		sail.timer1 = false;
		Make("rocket", hint.shipPrefab.transform, 0, 20, 0, typeof(c_rocket), typeof(ConstantForce));
		page.AddComponent<create_baken_tutorial>();
		return page;
	}
}
