// Jobs 12 to 14: enemies tapped for points, port ships and rockets, animals and beach life, in a
// running level (the menu's play tapped) with the creatures' prefabs as FirstScene holds them.
using System.Linq;
using UnityEngine;
using UnityStandIn;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Each test starts a level with PlayLevel and places creatures with Spawn or waits for the level's
/// own. It drives them with Tap, Host.Trigger or Frames, checks scores, kill counters and spawned
/// objects by name, and ends with NoExceptions.
/// </summary>
public class CreatureTests : GameTest
{
	// The mothership once dropped.
	static GameObject Mom()
	{
		// Steps up to 600 frames for the mothership to turn active; the assert that follows fails
		// the test if it never does, so callers can use it straight away.
		for (int i = 0; i < 600 && !create_alien_game.obj.active; i++) Frames(1);
		Assert.True(create_alien_game.obj.active);
		return create_alien_game.obj;
	}

	// A creature as the level creates it: a copy of its prefab under the game, named for taps.
	static GameObject Spawn(string path, string name, float x, float y, float facing = 1)
	{
		// The prefab is cloned and then renamed, because the checks and taps here go by the
		// object's own name rather than the clone name Instantiate gives.
		GameObject go = Object.Instantiate(Resources.Load(path)) as GameObject;
		go.name = name;
		go.transform.parent = c_game.obj.transform;
		// Every spawned creature sits at z -30; a facing of -1 mirrors it on x through the scale,
		// which the dolphin test uses to get one facing left.
		go.transform.localPosition = new Vector3(x, y, -30);
		go.transform.localScale = new Vector3(facing, 1, 1);
		// One frame lets the clone's scripts run once before the caller acts on it.
		Frames(1);
		return go;
	}

	/// <summary>
	/// Finds the first transform with this name under go, go included; First throws if there is
	/// none, which fails the test.
	/// </summary>
	static GameObject Child(GameObject go, string name) { return go.GetComponentsInChildren<Transform>().First(t => t.name == name).gameObject; }

	/// <summary>
	/// The tests compare this array element by element, so they depend on the order in which
	/// FindObjectsOfType returns the labels.
	/// </summary>
	static string[] Labels() { return Object.FindObjectsOfType(typeof(c_number_label)).Select(l => ((c_number_label)l).text).ToArray(); }

	/// <summary>
	/// The tapped zigzag is gone one frame later. It counts in kill slot 1, lowers the live alien
	/// count by one and shows a single '+200' label that adds 200 to the score.
	/// </summary>
	[Fact]
	public void Job12_TappedZigzagDiesAndScoresThroughItsNumberLabel()
	{
		PlayLevel(2);
		Mom();
		GameObject zigzag = Spawn("Prefabs/zigzag", "alien_zigzag1", 0, 100);
		int count = create_alien_game.alienCount, score = c_score.score;

		Tap(zigzag);
		Frames(1);

		Assert.True(zigzag == null);
		Assert.Equal(1, c_alien_kill_counts.aliensWereKilled[1]);
		Assert.Equal(count - 1, create_alien_game.alienCount);
		Assert.Equal(new[] { "+200" }, Labels());
		Assert.Equal(score + 200, c_score.score);
		NoExceptions();
	}

	// The port ship that the level sent out first, once there is one.
	static c_ship Ship()
	{
		// Waits up to 900 frames; if no ship comes, targetShip stays null and the GetComponent
		// call throws, which fails the test.
		for (int i = 0; i < 900 && c_ship.targetShip == null; i++) Frames(1);
		return c_ship.targetShip.GetComponent<c_ship>();
	}

	/// <summary>
	/// The three taps fall inside one combo window: torpedo 200, shark 100 times 2 and medic 300
	/// times 3, so the score grows by 200 + 200 + 900 = 1300. Kill slots 0 to 3 then read 1, 0, 1,
	/// 1.
	/// </summary>
	[Fact]
	public void Job12_EachEnemyScoresItsPointsAndTapsWithinTheComboTimeMultiply()
	{
		PlayLevel(2);
		Mom();
		GameObject torpeda = Spawn("Prefabs/alien_torpeda", "torpeda1", -200, 100);
		GameObject shark = Spawn("Prefabs/kater_shark", "kater_shark", -100, -100);
		GameObject medic = Spawn("Prefabs/alien_medicine", "medicine1", 300, -200);
		GameObject plate = Spawn("Prefabs/alien_plate", "plate1", 200, 0);
		// Enabling the submarine lets c_game create a c_alien_sub_up on the next frame; after 40
		// more frames it has been replaced and counted in aliensWere slot 7.
		c_game.alienSubmarineEnable = true;
		Frames(1);
		Object sub = Object.FindObjectsOfType(typeof(c_alien_sub_up))[0];
		int score = c_score.score;

		Tap(torpeda);
		Tap(shark);
		Tap(medic);
		Frames(1);

		Assert.Equal(new[] { "+200", "+100*2", "+300*3" }, Labels());
		Assert.Equal(score + 200 + 200 + 900, c_score.score);
		Assert.True(torpeda == null && shark == null && medic == null);
		Assert.Equal(new[] { 1, 0, 1, 1 }, c_alien_kill_counts.aliensWereKilled.Take(4).Select(n => (int)n).ToArray());
		Assert.Equal(-100f, create_alien_game.medicTimer);

		Frames(40);
		// The submarine has come up and turned into the moving one.
		Assert.True(sub == null);
		Assert.Equal(1, c_alien_kill_counts.aliensWere[7]);
		Assert.Contains(Object.FindObjectsOfType(typeof(simple_anim)), a => a.name.StartsWith("aSub"));
		// The plate is tapped after the 40-frame wait, so its label is a plain '+300' with no
		// multiplier.
		score = c_score.score;
		Tap(plate);
		Frames(1);

		Assert.Equal("+300", Labels().Last());
		Assert.Equal(score + 300, c_score.score);
		Assert.Equal(1, c_alien_kill_counts.aliensWereKilled[8]);
		NoExceptions();
	}

	/// <summary>
	/// With load.oneShoot set, one rocket hit deactivates the mothership and clears the zigzag and
	/// the torpedo. Its '+2000' starts no combo, so the labels read '+2000', '+200', '+200*2' and
	/// the score grows by 2000 + 200 + 400 = 2600.
	/// </summary>
	[Fact]
	public void Job12_MothershipDeathClearsEnemiesForPointsAndItsLabelStartsNoCombo()
	{
		load.oneShoot = true;
		PlayLevel(2);
		GameObject mom = Mom();
		c_ship ship = Ship();
		GameObject zigzag = Spawn("Prefabs/zigzag", "alien_zigzag1", -200, 100);
		GameObject torpeda = Spawn("Prefabs/alien_torpeda", "torpeda1", 200, 100), rocket = Child(ship.gameObject, "rocket1");
		Tap(ship.gameObject);
		int score = c_score.score;

		Host.Trigger("OnTriggerEnter", rocket.collider, mom.collider);
		Frames(3);

		Assert.False(mom.active);
		Assert.True(zigzag == null && torpeda == null);
		Assert.Equal(new[] { "+2000", "+200", "+200*2" }, Labels());
		Assert.Equal(score + 2600, c_score.score);
		NoExceptions();
	}

	/// <summary>
	/// The tap moves rocket1 under the game object, switches it on with an upward relative force of
	/// 200 and leaves the ship with no rockets.
	/// </summary>
	[Fact]
	public void Job13_TappedShipFiresItsRocketWhichHitsTheMothership()
	{
		PlayLevel(2);
		GameObject mom = Mom();
		c_ship ship = Ship();
		GameObject rocket = Child(ship.gameObject, "rocket1");

		Tap(ship.gameObject);

		Assert.Equal(c_game.obj.transform, rocket.transform.parent);
		Assert.True(rocket.GetComponent<c_rocket>().oN);
		Assert.Equal(new Vector3(0, 200, 0), rocket.constantForce.relativeForce);
		Assert.Equal(0, ship.rocketQuantity);

		Host.Trigger("OnTriggerEnter", rocket.collider, mom.collider);
		Frames(1);

		// One hit takes the mothership's health to 13 and plays exactly one sound through
		// load.test.
		Assert.Equal(13f, c_game.alienMomsHelth);
		Assert.True(rocket == null);
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
		Assert.Single(load.test.oneShots);

		// This second tap, with no rocket left, leaves exactly one one-shot recorded on the ship's
		// own audio source.
		Tap(ship.gameObject);
		Assert.Single(ship.audio.oneShots);
		NoExceptions();
	}

	/// <summary>
	/// The palm drops a nut under itself, which is gone 60 frames later after three one-shots, and
	/// the girl gets a drink. The tapped tower hides its renderer and its watcher for up to 110
	/// frames. Tapping one dolphin removes both, and the two dance clones move in opposite
	/// directions.
	/// </summary>
	[Fact]
	public void Job14_PalmGirlAndTowerAnswerTapsAndDolphinsFacingEitherWayDance()
	{
		PlayLevel(2);
		GameObject palm = GameObject.Find("palm"), girl = GameObject.Find("girl"), tower = GameObject.Find("tower");
		Tap(palm);
		Tap(girl);
		AudioSource nut = GameObject.Find("palmdrop(Clone)").audio;
		Assert.Equal(palm.transform, nut.transform.parent);
		Assert.Equal(girl.transform, GameObject.Find("drink(Clone)").transform.parent);
		Frames(60);
		Assert.True(nut == null);
		Assert.Equal(3, nut.oneShots.Count);

		Assert.Single(Named("watcher_watch(Clone)"));
		Tap(tower);
		Assert.Empty(Named("watcher_watch(Clone)"));
		Assert.False(tower.renderer.enabled);
		Frames(110);
		Assert.True(tower.renderer.enabled);
		Assert.Single(Named("watcher_watch(Clone)"));

		GameObject right = Spawn("Prefabs/dolphinAlpha", "dolphin1", 100, -150), left = Spawn("Prefabs/dolphinAlpha", "dolphin2", -100, -150, -1);
		Tap(right);
		Frames(4);
		Assert.True(right == null && left == null);
		GameObject[] dances = Named("dolphin");
		Assert.All(dances, d => Assert.Equal(c_game.obj.transform, d.transform.parent));
		Assert.Equal(new[] { -1, 1 }, dances.Select(d => System.Math.Sign(d.GetComponent<c_linear_move>().speed)).OrderBy(s => s));
		NoExceptions();
	}

	// The fishing boat that the game sends, once its smoker is up.
	static GameObject Smoker()
	{
		// Sets smokerEnable on every call so that the game sends a boat. It then waits until
		// 'smoker_up' exists with its collider on, and returns null if 900 frames pass first.
		c_game.smokerEnable = true;
		for (int i = 0; i < 900 && (GameObject.Find("smoker_up") == null || !GameObject.Find("smoker_up").collider.enabled); i++) Frames(1);
		return GameObject.Find("smoker_up");
	}

	/// <summary>
	/// On level 6, a tap on the smoker makes the boat leave within 300 frames. A second boat that
	/// catches an alien destroys it, switches its own collider off and counts aliensWere slot 6.
	/// Tapping the caught alien's parent then scores 50.
	/// </summary>
	[Fact]
	public void Job14_FishingBoatPacksUpOnATapOnItsSmokerAndATappedCaughtAlienScoresFifty()
	{
		PlayLevel(6);
		Mom();
		Tap(Smoker());
		GameObject boat = GameObject.Find("smoker_boat(Clone)");
		Frames(300);
		Assert.True(boat == null);

		Smoker();
		boat = GameObject.Find("smoker_boat(Clone)");
		Assert.True(boat.collider.enabled);
		GameObject alien = Spawn("Prefabs/alien1", "alien", 0, 200);
		Host.Trigger("OnTriggerEnter", boat.collider, alien.collider);
		Frames(2);
		Assert.True(alien == null && !boat.collider.enabled);
		Assert.Equal(1, c_alien_kill_counts.aliensWere[6]);
		int score = c_score.score;

		Tap(((Component)Object.FindObjectsOfType(typeof(c_smokerAlien))[0]).transform.parent.gameObject);
		Frames(1);

		Assert.Equal(1, c_alien_kill_counts.aliensWereKilled[6]);
		Assert.Equal(score + 50, c_score.score);
		Assert.Equal(c_game.obj.transform, GameObject.Find("smokerblow(Clone)").transform.parent);
		NoExceptions();
	}

	/// <summary>
	/// Matches names exactly, so clones must be named with their '(Clone)' suffix.
	/// </summary>
	static GameObject[] Named(string name) { return Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Where(g => g.name == name).ToArray(); }

	/// <summary>
	/// The second tap changes nothing: there is still one mine_timer and the animation still runs
	/// forward.
	/// </summary>
	[Fact]
	public void Mine_TapArmsItOnceAndItsBlastSinksAShip()
	{
		PlayLevel(2);
		Mom();
		c_ship ship = Ship();
		GameObject mine = Spawn("Prefabs/alien_mine", "mine_t1", 0, 0);

		Tap(mine);
		Tap(mine);

		Assert.Single(Named("mine_timer"));
		Assert.False(mine.GetComponent<simple_anim>().reverce);

		int animals = c_game.animalsAndRestCount;
		Host.Trigger("OnTriggerEnter", mine.collider, ship.collider);
		// The blast sets the ship's hP to -10 at once. One frame later the mine, the ship and the
		// timer are gone, animalsAndRestCount has dropped by one and one blast sound has played.
		Assert.Equal(-10f, ship.hP);
		Frames(1);

		Assert.True(mine == null && ship == null);
		Assert.Empty(Named("mine_timer"));
		Assert.Equal(animals - 1, c_game.animalsAndRestCount);
		Assert.Single(load.blow.oneShots);
		NoExceptions();
	}

	[Fact]
	public void Ship_SunkByATorpedoReleasesAliensUpToTwentyInPlay()
	{
		PlayLevel(2);
		Mom();
		c_ship ship = Ship();
		GameObject torpeda = Spawn("Prefabs/alien_torpeda", "torpeda1", 0, 300);
		while (create_alien_game.alienCount < 19) Spawn("Prefabs/alien1", "alien", 0, 200);
		Assert.Equal(19, create_alien_game.alienCount);
		int ships = c_game.shipsOnScreen, aliens = Named("alien").Length;
		Vector3 at = ship.transform.localPosition;

		Host.Trigger("OnTriggerEnter", torpeda.collider, ship.collider);
		// The torpedo takes the ship's hP to 0. On the next frame a 'shipD' wreck of its type
		// stands at the ship's old local position, and shipsOnScreen has dropped by one.
		Assert.Equal(0f, ship.hP);
		Frames(1);

		Assert.True(torpeda == null && ship == null);
		Assert.Equal(at, GameObject.Find("shipD" + ship.shipType + "(Clone)").transform.localPosition);
		Assert.Equal(ships - 1, c_game.shipsOnScreen);
		Assert.Equal(aliens + 1, Named("alien").Length);
		NoExceptions();
	}

	/// <summary>
	/// Twenty sucked aliens at 50 each add 1000 at once, and the hose animation shows 6 frames
	/// while sucking and 2 after. A combo cloud with 20 kills appears later; 33 frames on it has
	/// added its '1000', so the score has grown by 2000, and 60 frames after that it is gone.
	/// </summary>
	[Fact]
	public void Ship_HoseSucksAliensForFiftyEachAndTwentyEarnTheCloudsBonus()
	{
		PlayLevel(2);
		Mom();
		c_ship ship = Ship();
		// The x positions run -300, -270 and so on up to 270, 30 apart.
		GameObject[] aliens = Enumerable.Range(0, 20).Select(i => Spawn("Prefabs/alien1", "alien", -300 + 30 * i, 200)).ToArray();
		int score = c_score.score;

		foreach (GameObject alien in aliens) Host.Trigger("OnTriggerEnter", ship.collider, alien.collider);

		Assert.Equal(score + 1000, c_score.score);
		Assert.All(aliens, a => Assert.True(a.GetComponent<c_alienend>().alienEnd));
		Assert.Equal(6f, ship.hobot.GetComponent<complex_anim>().frame_quantity);
		Frames(30);
		Assert.All(aliens, a => Assert.True(a == null));
		Assert.Equal(2f, ship.hobot.GetComponent<complex_anim>().frame_quantity);

		c_combo_cloud cloud = null;
		for (int i = 0; i < 1500 && cloud == null; i++)
		{
			Frames(1);
			cloud = (c_combo_cloud)Object.FindObjectsOfType(typeof(c_combo_cloud)).FirstOrDefault();
		}
		Assert.Equal(20, cloud.kills);
		Frames(33);
		Assert.Equal(score + 2000, c_score.score);
		Assert.Equal("1000", cloud.label.GetComponent<GameLabelScript>().text);
		Frames(60);
		Assert.True(cloud == null);
		NoExceptions();
	}

	/// <summary>
	/// Held for 3 frames, one press fires rocket2 and puts it under the game object while rocket1
	/// stays off. Two more taps fire rocket1 and leave rocketQuantity at 0.
	/// </summary>
	[Fact]
	public void Helicopter_FiresOneRocketAPressUntilItHasNone()
	{
		PlayLevel(2);
		Mom();
		GameObject heli = Spawn("Prefabs/helicopter", "helicopter1", 300, 0);
		GameObject rocket1 = Child(heli, "rocket1"), rocket2 = Child(heli, "rocket2");
		Vector2 p = ScreenOf(heli);

		Host.Press(p.x, p.y);
		Frames(3);
		Host.Release();
		Frames(1);

		Assert.True(rocket2.GetComponent<c_rocket>().oN);
		Assert.Equal(c_game.obj.transform, rocket2.transform.parent);
		Assert.False(rocket1.GetComponent<c_rocket>().oN);

		Tap(heli);
		Tap(heli);

		Assert.True(rocket1.GetComponent<c_rocket>().oN);
		Assert.Equal(0, heli.GetComponent<c_helicopter>().rocketQuantity);
		NoExceptions();
	}

	/// <summary>
	/// With negative_group set, the hose killer clone sits under the ship. Within 100 frames the
	/// hose is gone and the ship is at 50 hP, and a sucked alien then scores nothing. 80 frames
	/// later the killer is gone and negative_group is false again.
	/// </summary>
	[Fact]
	public void HoseKiller_TakesTheShipsHoseForFiftyHitPointsThenLeaves()
	{
		PlayLevel(2);
		Mom();
		c_ship ship = Ship();
		c_game.negative_group = true;
		GameObject killer = Object.Instantiate(Resources.Load("Prefabs/alien_hobot_kurus")) as GameObject;
		Frames(1);
		Assert.Equal(ship.transform, killer.transform.parent);

		for (int i = 0; i < 100 && ship.hobot != null; i++) Frames(1);
		Assert.Equal(50f, ship.hP);
		Assert.NotNull(killer);
		int score = c_score.score;
		GameObject alien = Spawn("Prefabs/alien1", "alien", 0, 200);
		Host.Trigger("OnTriggerEnter", ship.collider, alien.collider);
		Assert.Equal(score, c_score.score);

		Frames(80);
		Assert.True(killer == null);
		Assert.False(c_game.negative_group);
		NoExceptions();
	}

	/// <summary>
	/// A rocket hit first takes the health from 14 to 13, so that healing can show. The medic fires
	/// no ray in its first 35 frames and three rays by frame 47. By frame 167 the health is back at
	/// 14 and the medic is heading for (500, 0, 0).
	/// </summary>
	[Fact]
	public void Medic_HealsTheMothershipWithThreeRaysACycleUpToItsMaximum()
	{
		PlayLevel(2);
		GameObject mom = Mom();
		c_ship ship = Ship();
		GameObject rocket = Child(ship.gameObject, "rocket1");
		Tap(ship.gameObject);
		Host.Trigger("OnTriggerEnter", rocket.collider, mom.collider);
		Assert.Equal(13f, c_game.alienMomsHelth);
		GameObject medic = Spawn("Prefabs/alien_medicine", "medicine1", 0, 150);

		Frames(35);
		Assert.Empty(Named("healing_ray(Clone)"));
		Frames(12);
		Assert.Equal(3, Named("healing_ray(Clone)").Length);
		Frames(120);

		Assert.Equal(14f, c_game.alienMomsHelth);
		Assert.Equal(new Vector3(500, 0, 0), medic.GetComponent<c_move_medic>().destinationPoint);
		NoExceptions();
	}

	/// <summary>
	/// The tapped bird goes at once and lowers animalsAndRestCount. Its three feathers appear 20 to
	/// 36 units above its y of 100 and are registered in c_hide_move.trans, and all of them are
	/// gone within 62 frames.
	/// </summary>
	[Fact]
	public void Bird_TappedBurstsIntoThreeFeathersThatFadeAway()
	{
		PlayLevel(2);
		GameObject bird = Spawn("Prefabs/birdbig", "bird1", 0, 100);
		int animals = c_game.animalsAndRestCount;

		Tap(bird);

		Assert.True(bird == null);
		Assert.Equal(animals - 1, c_game.animalsAndRestCount);
		GameObject[] feathers = Named("feather_big(Clone)");
		Assert.Equal(3, feathers.Length);
		Assert.All(feathers, f => Assert.InRange(f.transform.localPosition.y, 100 + 20, 100 + 36));
		Assert.Contains(feathers[0].transform, c_hide_move.trans);
		Frames(62);
		Assert.Empty(Named("feather_big(Clone)"));
		NoExceptions();
	}

	/// <summary>
	/// The first tap sets the speed to -1.5 times the original and mirrors x, with a scale of (-1,
	/// 1, 2). The second tap sets it to +1.5 times.
	/// </summary>
	[Fact]
	public void Surfer_TapTurnsItAroundOrFreesTheAlienAboardForFifty()
	{
		PlayLevel(2);
		Mom();
		GameObject surfer = Spawn("Prefabs/serfer", "serfer1", 0, -100);
		c_linear_move move = surfer.GetComponent<c_linear_move>();
		float speed = move.speed;

		Tap(surfer);
		Assert.Equal(-1.5f * speed, move.speed, 3);
		Assert.Equal(new Vector3(-1, 1, 2), surfer.transform.localScale);
		Tap(surfer);
		Assert.Equal(1.5f * speed, move.speed, 3);

		// With an alien aboard, counted in aliensWere slot 4, a tap keeps the speed and frees the
		// alien for 50 points instead.
		GameObject alien = Spawn("Prefabs/alien1", "alien", 0, 200);
		Host.Trigger("OnTriggerEnter", surfer.collider, alien.collider);
		Frames(1);
		Assert.True(alien == null);
		Assert.Equal(1, c_alien_kill_counts.aliensWere[4]);
		int score = c_score.score;

		Tap(surfer);
		Frames(1);

		Assert.Equal(1.5f * speed, move.speed, 3);
		Assert.Equal(1, c_alien_kill_counts.aliensWereKilled[4]);
		Assert.Equal(c_game.obj.transform, GameObject.Find("alien_serfer_dead(Clone)").transform.parent);
		Assert.Equal(score + 50, c_score.score);
		NoExceptions();
	}

	/// <summary>
	/// A score of 100001 brings exactly one rocksub within one frame, and 150 frames later it has
	/// five live rockets.
	/// </summary>
	[Fact]
	public void RescueSub_ComesAtTheScoreCapAndFiresFiveRocketsThatTakeAFifthEach()
	{
		PlayLevel(2);
		GameObject mom = Mom();
		c_score.score = 100001;
		Frames(1);
		Assert.Single(Named("rocksub(Clone)"));

		Frames(150);

		GameObject[] rockets = Named("subrocket(Clone)");
		Assert.Equal(5, rockets.Length);
		Assert.All(rockets, r => Assert.True(r.GetComponent<c_subrocket>().oN));
		Host.Trigger("OnTriggerEnter", rockets[0].collider, mom.collider);
		// Each rocket takes a fifth of the health of 14, so one hit leaves 14 - 2.8 = 11.2.
		Assert.Equal(14 - 14 / 5f, c_game.alienMomsHelth, 3);

		// Its rockets gone, it closes the hatch and dives while the round goes on.
		Frames(90);
		Assert.True(create_alien_game.obj.active);
		Assert.Empty(Named("rocksub(Clone)"));
		NoExceptions();
	}

	/// <summary>
	/// Mines hit the coast at x -400, 450 and 10 in turn. The assert checks the flags cumulatively:
	/// after the second mine the expected values read palm true, tower true, girl false. One frame
	/// later the palm and the tower have cleared their flags, and the girl has been replaced by
	/// girl_dead under the game.
	/// </summary>
	[Fact]
	public void Mine_BlastOnTheCoastHitsThePalmAtTheLeftTheTowerAtTheRightAndTheGirlAtTheCentre()
	{
		PlayLevel(2);
		Frames(60);
		GameObject coast = GameObject.Find("coast_col"), girl = GameObject.Find("girl");
		float[] xs = { -400, 450, 10 };
		GameObject[] mines = xs.Select(x => Spawn("Prefabs/alien_mine", "mine_t" + x, 0, 0)).ToArray();
		for (int i = 0; i < 3; i++)
		{
			mines[i].transform.localPosition = new Vector3(xs[i], -320, -2);
			Host.Trigger("OnTriggerEnter", mines[i].collider, coast.collider);
			Assert.Equal(new[] { true, i > 0, i > 1 }, new[] { c_palm.mineTouch, c_watcher_tower.bomb, c_girl_sit.mine });
		}
		Frames(1);
		Assert.False(c_palm.mineTouch || c_watcher_tower.bomb);
		Assert.Equal(GameObject.Find("palm").transform, GameObject.Find("palmdrop(Clone)").transform.parent);
		Assert.NotNull(GameObject.Find("watcher_fall(Clone)"));
		Assert.True(girl == null);
		Assert.Equal(c_game.obj.transform, GameObject.Find("girl_dead(Clone)").transform.parent);
		NoExceptions();
	}
}
