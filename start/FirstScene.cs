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

	// The coast with its pollution bar (slime and needle), the collider the aliens land on (behind
	// the coast, which takes the taps) and the 20 points their remains crawl to.
	static void Coast()
	{
		foreach (string name in new string[] { "coast", "coast_wave", "coast_slime", "coast_bar_needle" })
		{
			GameObject go = Make(name, null, 0, -354, -5, typeof(object_mass));
			Sprite(go);
			if (name == "coast")
			{
				go.AddComponent<c_coast>();
				go.AddComponent<BoxCollider>().size = new Vector3(1024, 60, 1);
			}
			if (name == "coast_slime") go.AddComponent<c_alien_coast>();
			if (name == "coast_bar_needle") go.transform.localPosition = new Vector3(-1000, 360, -40);
		}
		Make("coast_col", null, 0, -340, 0, typeof(BoxCollider)).GetComponent<BoxCollider>().size = new Vector3(1024, 20, 1);
		GameObject points = Make("coastPoints", null, 0, 0, 0, typeof(cost_point_mass));
		for (int i = 1; i <= 20; i++) Make(i.ToString(), points.transform, -440 + 40 * i, -330, -5);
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

	// The prefabs the code loads from Resources or holds in its fields.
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
		Enemies();
		Boats();

		foreach (string size in new string[] { "small", "big" })
		{
			GameObject go = Creature("Prefabs/bird" + size, typeof(c_sprite), typeof(c_linear_move), typeof(c_bird));
			go.GetComponent<c_bird>().big = size == "big";
			Fly(go, -60);
			GameObject feather = Host.Prefab("Prefabs/feather_" + size);
			Sprite(feather);
			feather.AddComponent<c_feather>();
		}
		Creature("Prefabs/dolphinAlpha", typeof(c_linear_move), typeof(c_dolphin));
		Fly(Creature("Prefabs/serfer", typeof(AudioSource), typeof(c_linear_move), typeof(c_serfer)), -50);
		GameObject baken = Creature("Prefabs/baken", typeof(Rigidbody), typeof(ConfigurableJoint));
		baken.collider.enabled = false;
		Creature("Prefabs/anchor", typeof(Rigidbody), typeof(c_anchor)).rigidbody.isKinematic = true;

		GameObject label = Host.Prefab("Prefabs/score_plus_label");
		label.AddComponent<c_number_label>().labelScript = label.AddComponent<new_label>();
		GameObject tip = Host.Prefab("Prefabs/score_label_tutorial");
		tip.AddComponent<c_number_label_tutorial>().labelScript = tip.AddComponent<new_label>();
		CoastClocks();
		Explosion();
	}

	// The clock (its hand counts down) with the bulldozer's or the ship's icon, the bulldozer that
	// clears the coast, and game over: the alien that eats the coast in ten frames, its eye, the two
	// words and the kill list.
	static void CoastClocks()
	{
		Make("hand", Creature("Prefabs/clock").transform, 0, 0, 0, typeof(c_clock));
		foreach (string icon in new string[] { "Prefabs/buldozer_ico", "Prefabs/ship_ico" }) Sprite(Host.Prefab(icon));
		GameObject dozer = Creature("Prefabs/buldozer", typeof(AudioSource), typeof(c_buldozer));
		dozer.transform.localPosition = new Vector3(600, -330, -20);
		dozer.GetComponent<c_buldozer>().fire = Make("fire", dozer.transform, 0, 0, 0);

		GameObject over = Creature("Prefabs/game_over", typeof(AudioSource), typeof(c_game_over));
		over.GetComponent<c_game_over>().killList = Make("killList", over.transform, 0, 0, 0);
		foreach (string part in new string[] { "eye", "alienfin", "tgame", "tover" }) Sprite(Make(part, over.transform, 0, 0, -1, typeof(object_mass)));
		for (int i = 0; i < 10; i++) Sprite(Make("alien" + i, over.transform, 0, 0, -1, typeof(object_mass)));
	}

	// A creature that crosses the screen at speed (units a second, leftwards when negative) and goes past its edges.
	static void Fly(GameObject go, float speed)
	{
		c_linear_move fly = go.GetComponent<c_linear_move>();
		fly.speed = speed;
		fly.destroyMin = -700;
		fly.destroyMax = 700;
	}

	// The boss's aliens (c_alienend on the falling body, c_alien turning its skin), what is left of a
	// landed one (ninge), the other enemies and the menu's aliens.
	static void Enemies()
	{
		for (int i = 1; i <= 3; i++)
		{
			c_alienend alien = Creature("Prefabs/alien" + i, typeof(ConstantForce), typeof(Rigidbody), typeof(c_alienend)).GetComponent<c_alienend>();
			alien.real = true;
			alien.alienType = i;
			Sprite(Make("skin", alien.transform, 0, 0, 0, typeof(c_alien)));
			Creature("Prefabs/alien" + i + "m", typeof(Rigidbody), typeof(ConstantForce));
		}
		Creature("Prefabs/ninge", typeof(c_move), typeof(c_alien)).GetComponent<c_alien>().ninge = true;
		Creature("Prefabs/zigzag", typeof(ConstantForce), typeof(Rigidbody), typeof(c_zigzag));
		Creature("Prefabs/alien_torpeda", typeof(ConstantForce), typeof(Rigidbody), typeof(c_torpeda));
		Creature("Prefabs/kater_shark", typeof(AudioSource), typeof(c_kater_shark));
		Creature("Prefabs/alien_plate", typeof(AudioSource), typeof(LineRenderer), typeof(c_plate_move));
		c_alien_medicine medic = Creature("Prefabs/alien_medicine", typeof(c_move_medic), typeof(c_alien_medicine)).GetComponent<c_alien_medicine>();
		medic.medicMove = medic.GetComponent<c_move_medic>();
		medic.trans = medic.transform;
		Creature("Prefabs/healing_ray", typeof(c_move), typeof(c_healing_ray)).GetComponent<c_move>().destinationPoint = new Vector3(0, 390, 0);
		Creature("Prefabs/alien_mine", typeof(ConstantForce), typeof(simple_anim), typeof(c_mine)).GetComponent<simple_anim>().reverce = true;
		Creature("Prefabs/alien_hobot_kurus", typeof(hobot_slayer));
	}

	// The port ships (a hose, a rocket, the combo cloud of the hose's kills), the helicopter with two
	// rockets and the rescue submarine that fires five.
	static void Boats()
	{
		c_combo_cloud cloud = Host.Prefab(null).AddComponent<c_combo_cloud>();
		cloud.name = "combo_cloud";
		cloud.gameObject.AddComponent<left_side>();
		cloud.labelScript = Label("number", cloud.transform, 0, 0, 2600, 1);
		cloud.label = cloud.labelScript.gameObject;
		cloud.kill = Make("kill", cloud.transform, 0, 30, 0);
		cloud.bonus = Make("bonus", cloud.transform, 0, 30, 0);
		for (int i = 1; i <= 4; i++)
		{
			c_ship ship = Creature("Prefabs/ship" + i, typeof(AudioSource), typeof(c_ship)).GetComponent<c_ship>();
			ship.tag = "ship";
			ship.shipType = i;
			ship.sos = ship.audio;
			ship.audio.playOnAwake = false;
			ship.hobot = Make("hobot", ship.transform, 20, 0, 0);
			Sprite(ship.hobot);
			ship.hobot.AddComponent<complex_anim>();
			ship.cloud = cloud.gameObject;
			Make("rocket1", ship.transform, 0, 20, 0, typeof(c_rocket), typeof(ConstantForce), typeof(BoxCollider));
		}

		// The boats that tow a water skater (the boat's third transform), a shark set on some by the game.
		foreach (string way in new string[] { "LeftRight", "RightLeft" })
		{
			c_skater boat = Creature("Prefabs/boat" + way, typeof(AudioSource), typeof(LineRenderer), typeof(c_skater)).GetComponent<c_skater>();
			boat.left = way == "LeftRight";
			boat.speed = boat.left ? 60 : -60;
			boat.shark = false;
			Make("wake", boat.transform, 0, -10, 0.1f);
			Sprite(Make("skater", boat.transform, boat.left ? -90 : 90, 0, 0, typeof(AudioSource)));
		}

		GameObject heli = Creature("Prefabs/helicopter", typeof(c_smooth_rotation), typeof(c_helicopter));
		heli.GetComponent<c_helicopter>().speed = -40;
		for (int i = 1; i <= 2; i++) Make("rocket" + i, heli.transform, 20 * i, -10, 0, typeof(c_rocket), typeof(ConstantForce), typeof(BoxCollider));

		c_rocksub sub = Creature("Prefabs/rocksub", typeof(c_rocksub)).GetComponent<c_rocksub>();
		sub.body = Make("body", sub.transform, 0, 0, 0);
		sub.top = Make("top", sub.transform, 0, 20, 0);
		sub.updown = Make("updown", sub.transform, 0, 0, 0);
		Sprite(sub.updown);
		sub.updownAnim = sub.updown.AddComponent<complex_anim>();
		sub.updown.SetActive(false);
		sub.rocket = Creature(null, typeof(ConstantForce), typeof(Rigidbody), typeof(c_subrocket));
		sub.rocket.name = "subrocket";
	}

	public static GameObject Creature(string path, params Type[] components)
	{
		GameObject go = Host.Prefab(path);
		Sprite(go);
		go.AddComponent<BoxCollider>().size = new Vector3(40, 40, 1);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	// The scene's level banner, the mothership that arrives and drops (its clip's events) and the boss
	// (the rockets' target).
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
		mom.AddComponent<BoxCollider>().size = new Vector3(200, 100, 1);
		create_alien_game boss = mom.GetComponent<create_alien_game>();
		boss.momDie = MomDie();
		boss.momDieMat = new Material[] { new Material(Shader.Find("SimpleAlpha")), new Material(Shader.Find("SimpleAlpha")), new Material(Shader.Find("SimpleAlpha")) };
		boss.list11Pref = List11Page();
		boss.list12Pref = List12Page();
		boss.list15Pref = HintPage("list15", null);
	}

	// The boss's death model: four frames played once, then level_complete opens the result pages: a kill
	// list with rows (icon, counter) for plates (type 8), kater sharks (0) and medics (3), and the counting score.
	static GameObject MomDie()
	{
		GameObject die = Host.Prefab("Prefabs/alienMomDie");
		Sprite(die);
		simple_anim frames = die.AddComponent<simple_anim>();
		frames.once = true;
		frames.frame_quantity = 4;
		frames.timer1 = false;
		GameObject lists = Host.Prefab(null);
		lists.name = "duallist";
		die.AddComponent<level_complete>().killingList = lists;
		GameObject page = Make("killlist", lists.transform, 0, 0, -60);
		c_smooth_rotation turn = TurningPage(page);
		lists.AddComponent<c_dual_list_controller>().killlist = page;
		kill_list_control rows = page.AddComponent<kill_list_control>();
		rows.rotScript = turn;
		rows.sprite = new GameObject[6];
		for (int i = 0; i < 3; i++)
		{
			rows.sprite[2 * i] = Make("icon" + i, page.transform, -100, 100 - 60 * i, -1);
			Sprite(rows.sprite[2 * i]);
			new_label count = Label("count" + i, page.transform, 60, 100 - 60 * i, 2600, 1);
			c_numbers number = count.gameObject.AddComponent<c_numbers>();
			number.type = new int[] { 8, 0, 3 }[i];
			number.label = count;
			rows.sprite[2 * i + 1] = count.gameObject;
		}
		c_score total = Make("total", page.transform, 0, -150, -1, typeof(c_score)).GetComponent<c_score>();
		total.countingScore = true;
		total.pause = true;
		duallistscore counting = total.gameObject.AddComponent<duallistscore>();
		counting.rotScript = turn;
		counting.scoreScript = total;
		return die;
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

		game.list1Pref = List01Page();
		game.list2Pref = List02Page();
		game.list3Pref = HintPage("list03", null);
		game.list4Pref = HintPage("list04", null);
		game.list5Pref = List05Page();
		game.list6Pref = HintPage("list06", null);
		game.list7Pref = HintPage("list07", null);
		game.list8Pref = HintPage("list08", null);
		game.list9Pref = HintPage("list09", null);
		game.list10Pref = List10Page();
		game.list13Pref = List13Page();
		game.list14Pref = List14Page();
		game.list16Pref = List16Page();
		return g;
	}

	// A page that turns in and closes on a tap (kill_list).
	static c_smooth_rotation TurningPage(GameObject page)
	{
		Sprite(page);
		c_smooth_rotation turn = page.AddComponent<c_smooth_rotation>();
		turn.timer1 = false;
		turn.speed = 140;
		turn.distAngle = 70;
		page.AddComponent<kill_list>().rotateScript = turn;
		return turn;
	}

	// A hint page: it turns in, pauses the game and closes on a tap; script is its own demo, if any.
	public static GameObject HintPage(string name, Type script)
	{
		GameObject page = Host.Prefab(null);
		page.name = name;
		page.transform.localPosition = new Vector3(0, 0, -60);
		TurningPage(page);
		page.AddComponent<pause_game>();
		if (script != null) page.AddComponent(script);
		return page;
	}

	// The dolphin hint: dolphins that swim by on the page's own clock and a finger that taps each.
	static GameObject List01Page()
	{
		GameObject page = HintPage("list01", typeof(list01));
		list01 demo = page.GetComponent<list01>();
		demo.finger = Make("finger", page.transform, 0, -100, -2);
		Sprite(demo.finger);
		demo.dolpPref = Host.Prefab(null);
		demo.dolpPref.name = "dolphin";
		Sprite(demo.dolpPref);
		demo.dolpPref.AddComponent<c_linear_move>().timer1 = false;
		demo.dolpPref.GetComponent<c_linear_move>().speed = -100;
		demo.dolpPref.AddComponent<c_dolphin>().timer1 = false;
		return page;
	}

	// The alien submarine hint: a submarine that comes up, a finger that taps it, its wreck and score.
	static GameObject List05Page()
	{
		GameObject page = HintPage("list05", typeof(list05));
		page.AddComponent<AudioSource>();
		list05 demo = page.GetComponent<list05>();
		demo.marine = Make("marine", page.transform, 0, -100, -1);
		Sprite(demo.marine);
		demo.fingerMove = Finger(page);
		demo.fingerMove.destinationPoint = new Vector3(-10, -60, 0);
		demo.finger = demo.fingerMove.gameObject;
		demo.subDestroy = Host.Prefab(null);
		Sprite(demo.subDestroy);
		demo.subDestroy.AddComponent<complex_anim>();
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

	// A page's finger at the start point the pages put it back to: it moves on the page's own clock
	// and shows each tap.
	static c_move Finger(GameObject page)
	{
		GameObject finger = Make("finger", page.transform, -150, -200, -3, typeof(c_move), typeof(c_finger_tap));
		Sprite(finger);
		c_move move = finger.GetComponent<c_move>();
		move.timer1 = false;
		return move;
	}

	// A wreck a page leaves: frames played on the page's own clock, then it is gone.
	static GameObject Wreck(string name)
	{
		GameObject wreck = Host.Prefab(null);
		wreck.name = name;
		Sprite(wreck);
		complex_anim frames = wreck.AddComponent<complex_anim>();
		frames.free = false;
		frames.autoDestroy = true;
		return wreck;
	}

	// A page's own sound besides its first one (the page's audio).
	static AudioSource Sound(GameObject page, string name)
	{
		return Make(name, page.transform, 0, 0, 0, typeof(AudioSource)).audio;
	}

	// The blast that rockets, mines and torpedoes leave: its frames (simple_anim's defaults) played once.
	static void Explosion()
	{
		GameObject blast = Host.Prefab("Prefabs/explosion");
		Sprite(blast);
		blast.AddComponent<simple_anim>().once = true;
	}

	// The mine hint: a mine that comes up at a random point (its frames backwards) and the finger
	// that taps it, after which it plays forwards and hides.
	static GameObject List10Page()
	{
		GameObject page = HintPage("list10", typeof(list10));
		list10 demo = page.GetComponent<list10>();
		demo.alienMine = Make("alienMine", page.transform, 0, 0, -1);
		Sprite(demo.alienMine);
		demo.mineAnim = demo.alienMine.AddComponent<simple_anim>();
		demo.mineAnim.timer1 = false;
		demo.fingerMove = Finger(page);
		demo.finger = demo.fingerMove.gameObject;
		return page;
	}

	// The torpedo hint: a torpedo that falls from where the page puts it back at a ship below the
	// line of a miss (y -100; -120 is a plain choice), the finger that taps it, their wrecks; the
	// ship's and the tap's sounds besides the page's (the miss).
	static GameObject List11Page()
	{
		GameObject page = HintPage("list11", typeof(list11));
		page.AddComponent<AudioSource>();
		list11 demo = page.GetComponent<list11>();
		demo.torpeda = Make("torpeda", page.transform, 0, 230, -1, typeof(Rigidbody), typeof(c_torpeda_tutorial));
		Sprite(demo.torpeda);
		demo.ship = Make("ship", page.transform, 0, -120, -0.5f);
		Sprite(demo.ship);
		demo.fingerMove = Finger(page);
		demo.finger = demo.fingerMove.gameObject;
		demo.alienDie = Wreck("alienDie");
		demo.shipEnd = Wreck("shipEnd");
		demo.shipSound = Sound(page, "shipSound");
		demo.blow = Sound(page, "blow");
		return page;
	}

	// The zigzag hint: a zigzag that falls from where the page puts it back, turning side to side,
	// the finger that chases and taps it low down, its wreck.
	static GameObject List12Page()
	{
		GameObject page = HintPage("list12", typeof(list12));
		page.AddComponent<AudioSource>();
		list12 demo = page.GetComponent<list12>();
		demo.zigzag = Make("zigzag", page.transform, 0, 240, -0.5f, typeof(Rigidbody), typeof(ConstantForce), typeof(c_zigzag_tutorial));
		Sprite(demo.zigzag);
		demo.fingerMove = Finger(page);
		demo.finger = demo.fingerMove.gameObject;
		demo.destoyZig = Wreck("destoyZig");
		return page;
	}

	// The hose killer hint: an alien whose ten frames take the ship at the ninth, then hide it
	// (autoHide: hobotStart shows it again; ten frames is the plainest count past nine; the
	// place, low on the page, is a plain choice).
	static GameObject List13Page()
	{
		GameObject page = HintPage("list13", typeof(list13));
		page.AddComponent<AudioSource>();
		list13 demo = page.GetComponent<list13>();
		demo.shipHobot = Make("shipHobot", page.transform, 0, -100, -1);
		Sprite(demo.shipHobot);
		demo.alienHobot = Make("alienHobot", page.transform, 0, -100, -2);
		Sprite(demo.alienHobot);
		demo.alienHobotAnim = demo.alienHobot.AddComponent<complex_anim>();
		demo.alienHobotAnim.timer1 = false;
		demo.alienHobotAnim.free = false;
		demo.alienHobotAnim.autoHide = true;
		demo.alienHobotAnim.frame_quantity = 10;
		return page;
	}

	// The helicopter hint: a helicopter that flies in from where reset() puts it, hovers at the middle
	// and flies off past -200 before the next loop (speed -150 is the plainest that fits the loop's
	// times), the rockets that each tap fires (the launch clip) and the finger, first bound for
	// reset()'s point.
	static GameObject List14Page()
	{
		GameObject page = HintPage("list14", typeof(list14));
		page.AddComponent<AudioSource>().clip = Resources.Load("Sound/rocket_launch") as AudioClip;
		list14 demo = page.GetComponent<list14>();
		demo.helicopter = Make("helicopter", page.transform, 215, -100, 0, typeof(c_smooth_rotation), typeof(c_heli_tutor));
		Sprite(demo.helicopter);
		demo.helicopter.GetComponent<c_smooth_rotation>().timer1 = false;
		demo.helicopter.GetComponent<c_heli_tutor>().speed = -150;
		demo.rocket1 = Make("rocket1", demo.helicopter.transform, -23, -14, -1.4f, typeof(Rigidbody), typeof(ConstantForce), typeof(c_rocket));
		demo.rocket2 = Make("rocket2", demo.helicopter.transform, -23, -14, -0.6f, typeof(Rigidbody), typeof(ConstantForce), typeof(c_rocket));
		foreach (GameObject rocket in new GameObject[] { demo.rocket1, demo.rocket2 })
		{
			rocket.transform.localEulerAngles = new Vector3(0, 0, 114);
			rocket.GetComponent<c_rocket>().timer1 = false;
		}
		demo.fingerMove = Finger(page);
		demo.fingerMove.destinationPoint = new Vector3(0, -120, 0);
		demo.finger = demo.fingerMove.gameObject;
		demo.heliSound = Sound(page, "heliSound");
		return page;
	}

	// The ship clock hint: the page's sound and its second one, both started on waking.
	static GameObject List16Page()
	{
		GameObject page = HintPage("list16", typeof(list16));
		page.AddComponent<AudioSource>();
		page.GetComponent<list16>().sound = Sound(page, "sound");
		return page;
	}
}
