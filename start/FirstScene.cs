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
		// The watermark (notfordestrib) on a text mesh; the code gives no place, so the screen's centre in
		// front of all, and its renderer off, as its cycle hides it until 20 s.
		GameObject mark = Make("notfordestrib", null, 0, 0, -70, typeof(TextMesh));
		Sprite(mark);
		mark.renderer.enabled = false;
		mark.AddComponent<notfordestrib>();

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
		ScoreWords(board.transform);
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
		SmokerBoat();
		AlienSubmarine();

		foreach (string size in new string[] { "small", "big" })
		{
			GameObject go = Creature("Prefabs/bird" + size, typeof(c_sprite), typeof(c_linear_move), typeof(c_bird));
			go.GetComponent<c_bird>().big = size == "big";
			Fly(go, -60);
			GameObject feather = Host.Prefab("Prefabs/feather_" + size);
			Sprite(feather);
			feather.AddComponent<c_feather>();
			// c_bird leaves the feathers at the scene's root: a pause pushes them back.
			feather.AddComponent<c_hide_move>();
		}
		// c_game sends a dolphin in from past either edge (x 602), the left one mirrored to turn it round;
		// the speed is not in the code. Its dance swims on the same way.
		Fly(Creature("Prefabs/dolphinAlpha", typeof(c_linear_move), typeof(c_dolphin)), -50);
		Fly(Dance("Prefabs/dolphin_dance"), -50);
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
		OverWords(over.transform);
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
		// The armed mine's timer, which c_mine leaves at the scene's root: a pause pushes it back.
		GameObject timer = Host.Prefab("Prefabs/alien_mine_timer");
		Sprite(timer);
		timer.AddComponent<c_hide_move>();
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
		Words(cloud.kill.transform, 0, 0, 2600, "tkillsas", "tkills");
		Words(cloud.bonus.transform, 0, 0, 2600, "tbonusas", "tbonus");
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

	// The fishing boat: it sails, stops, raises its smoker and catches an alien (its collider, off
	// until the smoker is up). The smoker and the fish smoker have five frames across (the boat shows
	// the last at 0.8) and hold frame 4, which the boat waits for; the smoker is tapped once up. The
	// caught alien is tapped on its root, its picture rocks. The dropped rod and the blow play once.
	// Not in the code, so the plainest: the fish smoker's frames as the smoker's, boxes 40 x 40 as
	// the other creatures', the other frames as they are, the engine's clip.
	static void SmokerBoat()
	{
		GameObject boat = Creature("Prefabs/smoker/smoker_boat", typeof(AudioSource), typeof(c_smoker_boat));
		boat.collider.enabled = false;
		// The engine: the ship sound of the buoy hint (list02), looped while it sails.
		boat.audio.clip = Resources.Load("Sound/ship_ship") as AudioClip;
		boat.audio.loop = true;
		foreach (string path in new string[] { "smoker", "smoker_fish" })
		{
			GameObject smoker = Host.Prefab("Prefabs/smoker/" + path);
			Sprite(smoker);
			simple_anim rise = smoker.AddComponent<simple_anim>();
			rise.frame_quantity = 5;
			rise.loopPos = 4;
			if (path == "smoker")
			{
				smoker.AddComponent<BoxCollider>().size = new Vector3(40, 40, 1);
				smoker.collider.enabled = false;
			}
		}
		GameObject alien = Host.Prefab("Prefabs/smoker/cought_alien");
		alien.AddComponent<BoxCollider>().size = new Vector3(40, 40, 1);
		GameObject picture = Make("picture", alien.transform, 0, 0, 0, typeof(c_smokerAlien));
		Sprite(picture);
		picture.GetComponent<c_smokerAlien>().myTrans = picture.transform;
		Sprite(Host.Prefab("Prefabs/smoker/rod"));
		foreach (string path in new string[] { "drop_rod", "smokerblow" })
		{
			GameObject once = Host.Prefab("Prefabs/smoker/" + path);
			Sprite(once);
			once.AddComponent<simple_anim>().once = true;
		}
	}

	// The alien submarine: it comes up through one column of four rows (its Start shows the top row
	// at 0.75), played once, then hands over to the moving one.
	static void AlienSubmarine()
	{
		GameObject up = Host.Prefab("Prefabs/alien_submarine/alien_sub_create");
		Sprite(up);
		complex_anim rise = up.AddComponent<complex_anim>();
		rise.frameMas = new Vector2(1, 4);
		rise.frame_quantity = 4;
		rise.free = false;
		rise.autoDestroy = true;
		up.AddComponent<c_alien_sub_up>().animScript = rise;
		GameObject move = Host.Prefab("Prefabs/alien_submarine/alien_submarine_move");
		Sprite(move);
		move.AddComponent<simple_anim>();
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
		Words(banner.transform, -80, 0, 5000, "tlvlas", "tlvl");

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
	// list with rows (icon, counter) for plates (type 8), kater sharks (0), medics (3), torpedoes (2), the
	// surfer's aliens (4), the aliens the smoker boat catches (6; they drop as alien3, oil_2) and zigzags (1),
	// the last four icons in the level's alien colour (c_colorize_alien), and the counting score.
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
		int[] types = { 8, 0, 3, 2, 4, 6, 1 };
		rows.sprite = new GameObject[2 * types.Length];
		for (int i = 0; i < types.Length; i++)
		{
			rows.sprite[2 * i] = Make("icon" + i, page.transform, -100, 150 - 45 * i, -1);
			Sprite(rows.sprite[2 * i]);
			new_label count = Label("count" + i, page.transform, 60, 150 - 45 * i, 2600, 1);
			c_numbers number = count.gameObject.AddComponent<c_numbers>();
			number.type = types[i];
			number.label = count;
			rows.sprite[2 * i + 1] = count.gameObject;
		}
		page.AddComponent<c_colorize_alien>().turnToColorize = new GameObject[] { rows.sprite[6], rows.sprite[8], rows.sprite[10], rows.sprite[12] };
		c_score total = Make("total", page.transform, 0, -200, -1, typeof(c_score)).GetComponent<c_score>();
		total.countingScore = true;
		total.pause = true;
		duallistscore counting = total.gameObject.AddComponent<duallistscore>();
		counting.rotScript = turn;
		counting.scoreScript = total;
		ResultWords(page.transform);
		return die;
	}

	// The main menu: play, new game, score board, more games, the sound and music icon pairs, and the
	// alien that drops small aliens below it (create_alien; in dev mode a tap on it kills the boss), put
	// where no button lies below it, as the code gives no place.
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
		Button("menu_alien", m.transform, 300, 200, 100, 80, typeof(create_alien));
		MenuWords(m.transform);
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
		Words(Button("menu_button", g.transform, 468, 346, 80, 60, typeof(c_menu_button)).transform, 0, 0, 3000, "tmenuas", "menu_button");
		c_score score = Make("score_label", g.transform, 300, 340, -40, typeof(c_score)).GetComponent<c_score>();
		score.size = 2600;

		game.list1Pref = List01Page();
		game.list2Pref = List02Page();
		game.list3Pref = List03Page();
		game.list4Pref = List04Page();
		game.list5Pref = List05Page();
		game.list6Pref = List06Page();
		game.list7Pref = List07Page();
		game.list8Pref = List08Page();
		game.list9Pref = List09Page();
		game.list10Pref = List10Page();
		game.list13Pref = List13Page();
		game.list14Pref = List14Page();
		game.list16Pref = List16Page();
		Beach(g);
		return g;
	}

	// The beach of the game: the palm at the left end, the girl at the centre and the lifeguard tower at
	// the right end, where the blasts of c_mine and c_torpeda find them, and the prefabs they load. Places
	// and sizes are not in the code: they stand above the coast (y -324), which takes its own taps.
	static void Beach(GameObject g)
	{
		// The palm's nut: two columns of five rows played once (c_palm_drop sounds at rows 1, 0 and 4);
		// it ends itself so that the palm can drop another. A stain shows on a soiled coast.
		Button("palm", g.transform, -450, -250, 120, 140, typeof(c_palm));
		complex_anim nut = Sheet("Prefabs/palmdrop", 2, 5, 10);
		nut.autoDestroy = true;
		nut.gameObject.AddComponent<c_palm_drop>().anim = nut;
		OwnSound(nut.gameObject);
		Sprite(Host.Prefab("Prefabs/defilement_palm"));

		// The girl sits where her walk back ends (below x 38); girl_down is her again. Her drink plays
		// once (the default two frames) and ends; the dead girl stays.
		Vector3 seat = new Vector3(30, -290, -50);
		GameObject drink = Host.Prefab(null), dead = Host.Prefab(null);
		drink.name = "drink";
		drink.AddComponent<simple_anim>().once = true;
		dead.name = "girl_dead";
		foreach (GameObject go in new GameObject[] { drink, dead })
		{
			Sprite(go);
			go.transform.localPosition = seat;
		}
		foreach (GameObject go in new GameObject[] { Make("girl", g.transform, 0, 0, 0), Host.Prefab("Prefabs/girl_down") })
		{
			Sprite(go);
			go.transform.localPosition = seat;
			go.AddComponent<BoxCollider>().size = new Vector3(60, 60, 1);
			c_girl_sit sit = go.AddComponent<c_girl_sit>();
			sit.drinkPref = drink;
			sit.dead = dead;
			go.AddComponent<c_girl_no>();
		}
		// The girl walking back in from the right (named girl_walk by its callers) and the girl leaving
		// to the right; their speeds are not in the code.
		foreach (string way in new string[] { "girl_walk", "girl_up" })
		{
			GameObject girl = Host.Prefab("Prefabs/" + way);
			Sprite(girl);
			girl.AddComponent<c_linear_move>();
			Fly(girl, way == "girl_walk" ? -40 : 40);
			girl.transform.localPosition = way == "girl_walk" ? new Vector3(560, seat.y, seat.z) : seat;
		}

		// The tower: its watcher climbs up (watcher_crouch: eleven frames in a row, as the tower's restart
		// at frame 4 with offset 0.36 = 4/11, then c_ondestroy_func brings watcher_watch in its place),
		// watches, rings its bell (frame 10 of the ring) on a soiled coast, and falls when bumped (the
		// tower waits for frame 14 of the fall and removes it; its sound at column 6).
		GameObject tower = Button("tower", g.transform, 450, -250, 80, 140, typeof(c_watcher_tower));
		complex_anim fall = Sheet(null, 15, 1, 15);
		fall.name = "watcher_fall";
		fall.gameObject.AddComponent<c_watcher_fall>().anim = fall;
		OwnSound(fall.gameObject);
		tower.GetComponent<c_watcher_tower>().watcherFall = fall.gameObject;
		complex_anim crouch = Sheet("Prefabs/watcher_crouch", 11, 1, 11);
		crouch.autoDestroy = true;
		crouch.transform.localPosition = new Vector3(450, -170, -51);
		c_ondestroy_func watch = crouch.gameObject.AddComponent<c_ondestroy_func>();
		watch.instObjName = "watcher_watch";
		watch.free = false;
		GameObject watcher = Host.Prefab("Prefabs/watcher_watch"), ring = Host.Prefab(null);
		ring.name = "watcher_ring";
		watcher.AddComponent<c_watcher>().ring = ring;
		simple_anim bell = ring.AddComponent<simple_anim>();
		bell.frame_quantity = 11;
		ring.AddComponent<c_watcher_ring>().anim = bell;
		OwnSound(ring);
		Sprite(watcher);
		Sprite(ring);
	}

	// A sprite sheet of columns x rows frames whose frames are counted (free off) up to count.
	static complex_anim Sheet(string path, float columns, float rows, float count)
	{
		GameObject go = Host.Prefab(path);
		Sprite(go);
		complex_anim anim = go.AddComponent<complex_anim>();
		anim.frameMas = new Vector2(columns, rows);
		anim.frame_quantity = count;
		anim.free = false;
		return anim;
	}

	// A sound its code plays by hand, not on awake; the clip is a blank placeholder.
	static void OwnSound(GameObject go)
	{
		AudioSource source = go.AddComponent<AudioSource>();
		source.playOnAwake = false;
		source.clip = new AudioClip { name = go.name };
	}

	// The dance a tapped dolphin turns into. Nothing in the code names what follows it: "null" makes
	// c_ondestroy_func spawn nothing.
	static GameObject Dance(string path)
	{
		GameObject dance = Host.Prefab(path);
		Sprite(dance);
		dance.AddComponent<c_linear_move>();
		dance.AddComponent<c_ondestroy_func>().instObjName = "null";
		return dance;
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
		HintWords(page);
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
		c_linear_move dance = Dance("Prefabs/dolphin_danceTutorial").GetComponent<c_linear_move>();
		dance.speed = -100;
		dance.timer1 = false;
		return page;
	}

	// The alien submarine hint: a submarine that comes up, a finger that taps it, its wreck and score.
	static GameObject List05Page()
	{
		list05 demo = DemoPage<list05>("list05");
		demo.marine = Part("marine", demo.transform, 0, -100, -1);
		demo.fingerMove = Finger(demo, -150, -200, -3, new Vector3(-10, -60, 0));
		demo.finger = demo.fingerMove.gameObject;
		demo.subDestroy = Wreck("subDestroy");
		return demo.gameObject;
	}

	// The buoy attack hint: a chain of nine buoys (c_unempty_tutor), an attacker that lands on it,
	// the chain falling apart, every five seconds.
	static GameObject List03Page()
	{
		list03 demo = DemoPage<list03>("list03");
		demo.rotatorPref = Host.Prefab(null);
		demo.rotatorPref.name = "rotator";
		demo.rotatorPref.AddComponent<c_unempty_tutor>();
		demo.slayerPref = Wreck("slayer");
		return demo.gameObject;
	}

	// The bulldozer clock hint (no script of its own): a bulldozer whose fire flickers, with its
	// engine, fire and clock sounds.
	static GameObject List04Page()
	{
		GameObject page = HintPage("list04", null);
		c_buldozer_tutorial demo = Part("buldozer", page.transform, 0, -100, -1, typeof(c_buldozer_tutorial)).GetComponent<c_buldozer_tutorial>();
		demo.fire = Part("fire", demo.transform, 0, 0, -1);
		demo.engin = Sound("engin", demo.transform);
		demo.fireA = Sound("fireA", demo.transform);
		demo.tick = Sound("tick", demo.transform);
		return page;
	}

	// The surfer hint: a surfer that a tap turns back, then one with an alien the tap kills. Start
	// places the group and the finger; the surfer sits at its origin, the alien 20 above (chosen).
	static GameObject List06Page()
	{
		list06 demo = DemoPage<list06>("list06");
		demo.wind = Sound("wind", demo.transform);
		demo.serferAll = Make("serferAll", demo.transform, 100, -100, 0, typeof(c_linear_move)).transform;
		demo.serferMoveScript = demo.serferAll.GetComponent<c_linear_move>();
		demo.serferMoveScript.timer1 = false;
		demo.serfer = Part("serfer", demo.serferAll, 0, 0, -1);
		demo.alien = Part("alien", demo.serferAll, 0, 20, -2);
		demo.fingerMoveScript = Finger(demo, -150, -200, -3, new Vector3(0, -70, 0));
		demo.finger = demo.fingerMoveScript.gameObject;
		demo.alienDead = Wreck("alienDead");
		return demo.gameObject;
	}

	// The skater boat hint: a shark eats the towed skater, the boat comes back and a tap kills the
	// shark. The boat and the finger start as fingerEnd sets them for each later loop; the skater
	// trails the boat by 170 (chosen), so the turned boat stopped past 170 brings the shark to the
	// finger's point.
	static GameObject List07Page()
	{
		list07 demo = DemoPage<list07>("list07");
		demo.katerSound = Sound("katerSound", demo.transform);
		demo.help = Sound("help", demo.transform);
		demo.katerMove = Sailing("kater", demo, 50, -100, -200);
		demo.kater = demo.katerMove.gameObject;
		c_karet_tutor tow = demo.kater.AddComponent<c_karet_tutor>();
		tow.skater = Part("skater", demo.kater.transform, 170, 0, 0).transform;
		tow.rope = Make("rope", demo.kater.transform, 0, 0, 0, typeof(LineRenderer)).GetComponent<LineRenderer>();
		demo.shark = Part("shark", demo.kater.transform, 170, 0, -0.5f, typeof(c_kater_shark_tutorial));
		demo.sharkScript = demo.shark.GetComponent<c_kater_shark_tutorial>();
		demo.fingerMove = Finger(demo, -150, -200, -3, new Vector3(0, -100, 0));
		demo.finger = demo.fingerMove.gameObject;
		demo.katerSharkD = Wreck("katerSharkD");
		return demo.gameObject;
	}

	// The saucer hint: a saucer that crosses to x 150 and back, where the finger taps it. Both start
	// as list08 puts them back each loop; the speeds (chosen: 65 and 160) bring both to x 0 at the
	// tap, 2.3 s after the saucer turns.
	static GameObject List08Page()
	{
		list08 demo = DemoPage<list08>("list08");
		demo.rideSound = Sound("rideSound", demo.transform);
		demo.plate = Sailing("plate", demo, -150, -20, 65).gameObject;
		c_move finger = Finger(demo, -150, -200, -2, new Vector3(0, -20, 0));
		finger.speed = 160;
		demo.finger = finger.gameObject;
		demo.destroyPlate = Wreck("destroyPlate");
		return demo.gameObject;
	}

	// The fishing boat hint, two runs in turn: the boat stops, smokes (frames 0 to 5; list09 waits
	// for frame 4, and 5 is where the smoke stops when played back) and casts a rod the finger
	// taps; the next time an alien rises in the smoke (frames 0 to 3) and the finger taps it. The
	// boat and the finger start as reset() puts them; the alien starts at list09's lowest y, under
	// the finger's point (50), the rod under its other point (0).
	static GameObject List09Page()
	{
		list09 demo = DemoPage<list09>("list09");
		demo.boatSound = Sound("boatSound", demo.transform);
		demo.boatMove = Sailing("boat", demo, 190, -150, -100);
		demo.boat = demo.boatMove.gameObject;
		demo.smokerNormalAnim = Smoke("smokerNormal", demo.boat.transform, 6);
		demo.smokerNormal = demo.smokerNormalAnim.gameObject;
		demo.smokerAbnormalAnim = Smoke("smokerAbnormal", demo.boat.transform, 4);
		demo.smokerAbnormal = demo.smokerAbnormalAnim.gameObject;
		demo.poorAlien = Part("poorAlien", demo.boat.transform, 50, 24.8f, -1);
		demo.rod = Part("rod", demo.boat.transform, 0, 20, -0.5f);
		demo.fingerMove = Finger(demo, -150, -250, -3, new Vector3(0, -130, 0));
		demo.finger = demo.fingerMove.gameObject;
		demo.alienD = Wreck("alienD");
		demo.rodDrop = Wreck("rodDrop");
		return demo.gameObject;
	}

	// A hint page with its own demo script and sound.
	static T DemoPage<T>(string name) where T : Component
	{
		GameObject page = HintPage(name, typeof(T));
		page.AddComponent<AudioSource>();
		return page.GetComponent<T>();
	}

	// A drawn part of a demo.
	static GameObject Part(string name, Transform parent, float x, float y, float z, params Type[] components)
	{
		GameObject go = Make(name, parent, x, y, z, components);
		Sprite(go);
		return go;
	}

	// A demo's vehicle, drawn, driving along x on the page's clock.
	static c_linear_move Sailing(string name, Component page, float x, float y, float speed)
	{
		c_linear_move move = Part(name, page.transform, x, y, -1, typeof(c_linear_move)).GetComponent<c_linear_move>();
		move.timer1 = false;
		move.speed = speed;
		return move;
	}

	// A boat's smoke: frames in a row on the page's clock.
	static simple_anim Smoke(string name, Transform boat, int frames)
	{
		simple_anim anim = Part(name, boat, 50, 30, -0.5f, typeof(simple_anim)).GetComponent<simple_anim>();
		anim.timer1 = false;
		anim.frame_quantity = frames;
		return anim;
	}

	// A hint page's sound other than its own: a child with an AudioSource.
	static AudioSource Sound(string name, Transform parent)
	{
		return Make(name, parent, 0, 0, 0, typeof(AudioSource)).audio;
	}

	// A hint page's finger: it moves on the page's clock toward its first point and shows taps.
	static c_move Finger(Component page, float x, float y, float z, Vector3 to)
	{
		c_move move = Part("finger", page.transform, x, y, z, typeof(c_move), typeof(c_finger_tap)).GetComponent<c_move>();
		move.timer1 = false;
		move.destinationPoint = to;
		return move;
	}

	// What a hint page leaves where it kills: frames in a row (four, chosen), then gone.
	static GameObject Wreck(string name)
	{
		GameObject wreck = Host.Prefab(null);
		wreck.name = name;
		Sprite(wreck);
		complex_anim anim = wreck.AddComponent<complex_anim>();
		anim.frameMas = new Vector2(4, 1);
		anim.frame_quantity = 4;
		anim.free = false;
		anim.autoDestroy = true;
		return wreck;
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

	// A group of words: a label (new_label, menu font) for each key of the localisation table, one
	// under another a line (size / 100 units) apart from (x, y), and at (x, y) the group's Asian text.
	static GameObject Words(Transform parent, float x, float y, float size, string asian, params string[] keys)
	{
		for (int i = 0; i < keys.Length; i++) Label(keys[i], parent, x, y - size / 100 * i, size, 1);
		return Asian(asian, parent, x, y);
	}

	// An Asian text: a TextMesh named by its Asian key base (asiatext adds the language), drawn with
	// the material of the Resources/asianfont font, which localisation turns black. Its character
	// size is left at TextMesh's default.
	static GameObject Asian(string name, Transform parent, float x, float y)
	{
		GameObject go = Make(name, parent, x, y, -1, typeof(TextMesh), typeof(asiatext));
		go.AddComponent<MeshRenderer>().sharedMaterial = (Resources.Load("asianfont") as Font).material;
		return go;
	}

	// The menu's words on its buttons: PLAY, NEW GAME, SCORES, MORE GAMES on two lines. The scores'
	// Asian text "tscoras" blinks its two tscor labels (anim_text), the second red.
	static void MenuWords(Transform m)
	{
		Words(Named(m, "play"), 0, 0, 5000, "playt", "tplay");
		Words(Named(m, "newgame"), 0, 0, 5000, "tnewgameas", "tnewgame");
		anim_text blink = Words(Named(m, "score"), 0, 0, 5000, "tscoras").AddComponent<anim_text>();
		blink.text1Script = Label("tscor", blink.transform, 0, 0, 5000, 1);
		blink.text2Script = Label("tscor", blink.transform, 0, 0, 5000, 1);
		blink.text2Script.anotherRed = true;
		blink.text1 = blink.text1Script.gameObject;
		blink.text2 = blink.text2Script.gameObject;
		Words(Named(m, "moreg"), 0, 20, 4000, "other", "tmoreg", "tmoreg2");
		Asian("games", Named(m, "moreg"), 0, -20);
	}

	// The score board's column heads over the rank and name and the score rows, and "Your Name:"
	// left of the player's name.
	static void ScoreWords(Transform board)
	{
		Words(board, -300, 240, 3000, "tplayertas", "tplayert");
		Words(board, 0, 240, 3000, "tscoretas", "tscoret");
		Words(board, -300, 280, 3000, "tynas", "tyn");
	}

	// The result page's words: "Your score:" left of the counting score, "Best score:" under it and
	// "tap to continue" at the foot.
	static void ResultWords(Transform page)
	{
		Words(page, -200, -150, 2600, "tysas", "tscore");
		Words(page, -200, -190, 2600, "tbysas", "tbscore");
		Words(page, 0, -260, 2600, "ttapas", "ttap");
	}

	// Game over's words: GAME on tgame, OVER on tover (both shown by c_game_over), restart and the
	// two rating lines below.
	static void OverWords(Transform over)
	{
		Words(Named(over, "tgame"), 0, 80, 8000, "tgoas", "tgo");
		Words(Named(over, "tover"), 0, 0, 8000, "tgo2as", "tgo2");
		Words(over, 0, -120, 4000, "trestartas", "trestart");
		Words(over, 0, -200, 2600, "trateitas", "trateit");
		Words(over, 0, -250, 3000, "trateit33as", "trateit33");
	}

	// Hint pages 1 to 16: how many numbered lines ("Ntut0", ...) the localisation table has for the
	// page, then the lines only some languages have. Each of those takes the row its language leaves
	// blank: "_0" the row above its number, "_2" two below, any other mark the row below.
	static readonly string[] hintLines = { "0", "12 1_1 1_2 5_1 6_0", "4", "5", "4", "5 3_0", "4 2_0", "3 2_0", "4 0_1 1_ 2_ 2+ 3+ 4+", "3", "5 1_1", "4 0_1", "4", "5 4_0", "5", "6" };

	// A hint page's words by its number N ("listNN"): the title "Ntuttit" (list14 has a second line)
	// over its lines in the help font, the Asian title "Ntutastit" and text "Ntutas". list01's lines
	// are "ttaptut" and "ttaptut1", list02 has "Tap to SHOOT" over its ship, list10's title minetext.
	static void HintWords(GameObject page)
	{
		int n = int.Parse(page.name.Substring(4));
		string[] lines = hintLines[n - 1].Split(' ');
		for (int i = 0; i < int.Parse(lines[0]); i++) HintLine(page, n + "tut" + i, i);
		for (int i = 1; i < lines.Length; i++)
		{
			int row = int.Parse(lines[i].Substring(0, lines[i].IndexOfAny(new[] { '_', '+' })));
			HintLine(page, n + "tut" + lines[i], row + (lines[i].EndsWith("_0") ? -1 : lines[i].EndsWith("_2") ? 2 : 1));
		}
		Asian(n + "tutas", page.transform, 0, 180);
		if (n > 2 && n < 16) Words(page.transform, 0, 250, 3400, n + "tutastit", n + "tuttit");
		if (n == 14) Label("14tuttit2", page.transform, 0, 216, 3400, 1);
		if (n == 1) { HintLine(page, "ttaptut", 0); HintLine(page, "ttaptut1", 1); }
		if (n == 2) Words(page.transform, 214, -60, 2600, "ttsas", "tts", "tts2", "tts3");
		if (n == 10) Named(page.transform, "10tuttit").gameObject.AddComponent<minetext>();
	}

	static void HintLine(GameObject page, string key, int row) { Label(key, page.transform, 0, 180 - 28 * row, 2400, 0); }

	static Transform Named(Transform parent, string name)
	{
		foreach (Transform child in parent) if (child.name == name) return child;
		return null;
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
		demo.alienMine = Part("alienMine", page.transform, 0, 0, -1);
		demo.mineAnim = demo.alienMine.AddComponent<simple_anim>();
		demo.mineAnim.timer1 = false;
		demo.fingerMove = Finger(demo, -150, -200, -3, Vector3.zero);
		demo.finger = demo.fingerMove.gameObject;
		return page;
	}

	// The torpedo hint: a torpedo that falls from where the page puts it back at a ship below the
	// line of a miss (y -100; -120 is a plain choice), the finger that taps it, their wrecks; the
	// ship's and the tap's sounds besides the page's (the miss).
	static GameObject List11Page()
	{
		list11 demo = DemoPage<list11>("list11");
		demo.torpeda = Part("torpeda", demo.transform, 0, 230, -1, typeof(Rigidbody), typeof(c_torpeda_tutorial));
		demo.ship = Part("ship", demo.transform, 0, -120, -0.5f);
		demo.fingerMove = Finger(demo, -150, -200, -3, Vector3.zero);
		demo.finger = demo.fingerMove.gameObject;
		demo.alienDie = Wreck("alienDie");
		demo.shipEnd = Wreck("shipEnd");
		demo.shipSound = Sound("shipSound", demo.transform);
		demo.blow = Sound("blow", demo.transform);
		return demo.gameObject;
	}

	// The zigzag hint: a zigzag that falls from where the page puts it back, turning side to side,
	// the finger that chases and taps it low down, its wreck.
	static GameObject List12Page()
	{
		list12 demo = DemoPage<list12>("list12");
		demo.zigzag = Part("zigzag", demo.transform, 0, 240, -0.5f, typeof(Rigidbody), typeof(ConstantForce), typeof(c_zigzag_tutorial));
		demo.fingerMove = Finger(demo, -150, -200, -3, Vector3.zero);
		demo.finger = demo.fingerMove.gameObject;
		demo.destoyZig = Wreck("destoyZig");
		return demo.gameObject;
	}

	// The hose killer hint: an alien whose ten frames take the ship at the ninth, then hide it
	// (autoHide: hobotStart shows it again; ten frames is the plainest count past nine; the
	// place, low on the page, is a plain choice).
	static GameObject List13Page()
	{
		list13 demo = DemoPage<list13>("list13");
		demo.shipHobot = Part("shipHobot", demo.transform, 0, -100, -1);
		demo.alienHobot = Part("alienHobot", demo.transform, 0, -100, -2);
		demo.alienHobotAnim = demo.alienHobot.AddComponent<complex_anim>();
		demo.alienHobotAnim.timer1 = false;
		demo.alienHobotAnim.free = false;
		demo.alienHobotAnim.autoHide = true;
		demo.alienHobotAnim.frame_quantity = 10;
		return demo.gameObject;
	}

	// The helicopter hint: a helicopter that flies in from where reset() puts it, hovers at the middle
	// and flies off past -200 before the next loop (speed -150 is the plainest that fits the loop's
	// times), the rockets that each tap fires (the launch clip) and the finger, first bound for
	// reset()'s point.
	static GameObject List14Page()
	{
		list14 demo = DemoPage<list14>("list14");
		demo.audio.clip = Resources.Load("Sound/rocket_launch") as AudioClip;
		demo.helicopter = Part("helicopter", demo.transform, 215, -100, 0, typeof(c_smooth_rotation), typeof(c_heli_tutor));
		demo.helicopter.GetComponent<c_smooth_rotation>().timer1 = false;
		demo.helicopter.GetComponent<c_heli_tutor>().speed = -150;
		demo.rocket1 = Make("rocket1", demo.helicopter.transform, -23, -14, -1.4f, typeof(Rigidbody), typeof(ConstantForce), typeof(c_rocket));
		demo.rocket2 = Make("rocket2", demo.helicopter.transform, -23, -14, -0.6f, typeof(Rigidbody), typeof(ConstantForce), typeof(c_rocket));
		foreach (GameObject rocket in new GameObject[] { demo.rocket1, demo.rocket2 })
		{
			rocket.transform.localEulerAngles = new Vector3(0, 0, 114);
			rocket.GetComponent<c_rocket>().timer1 = false;
		}
		demo.fingerMove = Finger(demo, -150, -200, -3, new Vector3(0, -120, 0));
		demo.finger = demo.fingerMove.gameObject;
		demo.heliSound = Sound("heliSound", demo.transform);
		return demo.gameObject;
	}

	// The ship clock hint: the page's sound and its second one, both started on waking.
	static GameObject List16Page()
	{
		list16 demo = DemoPage<list16>("list16");
		demo.sound = Sound("sound", demo.transform);
		return demo.gameObject;
	}
}
