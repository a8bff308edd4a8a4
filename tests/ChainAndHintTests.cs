// Job 11 (the player's buoy chain), job 18 (tutorial hint pages) and c_mouse_orbit, the input every tap goes through.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityStandIn;
using Xunit;
using Object = UnityEngine.Object;

public class ChainAndHintTests : GameTest
{
	// A game on this level whose hint pages have not been seen.
	static void PlayFresh(int level)
	{
		StartGame();
		c_store.sStore.lvl = level;
		Tap("play");
		Frames(30);
	}

	// A hint page opened under the game, as c_game opens its pages.
	static GameObject OpenPage(GameObject prefab)
	{
		GameObject page = Object.Instantiate(prefab) as GameObject;
		page.transform.parent = c_game.obj.transform;
		Frames(1);
		return page;
	}

	// Waits for the page to turn in, taps free water and waits for it to spin away.
	static void ClosePage(GameObject page)
	{
		Frames(20);
		Host.Tap(700, 300);
		for (int i = 0; i < 90 && page != null; i++) Frames(1);
		Assert.True(page == null);
	}

	static GameObject WaitFor(string name)
	{
		for (int i = 0; i < 600 && GameObject.Find(name) == null; i++) Frames(1);
		return GameObject.Find(name);
	}

	[Fact]
	public void Job11_DragOnFreeWaterLaysAnAnchoredChainThatABuoyAttackBreaks()
	{
		PlayFresh(2);

		Host.Drag(300, 250, 420, 410);

		GameObject[] baken = c_unempty.baken;
		int shown = baken.Count(b => b.active);
		Assert.InRange(shown, 4, 5);
		Assert.Equal(53.13f, create_baken.empty_rotator.transform.eulerAngles.z, 1);
		GameObject last = baken[shown - 1];
		Assert.Equal(last.transform.localPosition.x + 21, c_unempty.anchor.transform.localPosition.x, 3);
		Assert.Same(last.rigidbody, c_unempty.anchor.GetComponent<ConfigurableJoint>().connectedBody);
		Assert.All(baken.Take(shown), b => Assert.True(b.collider.enabled));
		Assert.True(create_baken.notEmpty);

		// Game time pushed to just before each even second: every frame is one 2-second tick, an attack every 20.
		GameObject slayer = null;
		for (int i = 0; i < 200 && slayer == null; i++)
		{
			c_game.gameTime = 2 * (int)(c_game.gameTime / 2) + 1.99f;
			Frames(1);
			slayer = GameObject.Find("baken_slayer(Clone)");
		}
		Assert.NotNull(slayer);
		GameObject hit = baken.Single(b => b.GetComponent<ConfigurableJoint>() == null);
		Assert.True(hit.active);
		Assert.Equal(hit.transform.position.x, slayer.transform.position.x, 3);
		Assert.Equal(hit.transform.position.y, slayer.transform.position.y, 3);
		// softeningBakens: the shown buoys and the closing anchor swing to 50 degrees, hidden ones keep theirs.
		Assert.Equal(50, baken[0].GetComponent<ConfigurableJoint>().angularZLimit.limit);
		Assert.Equal(50, c_unempty.anchor.GetComponent<ConfigurableJoint>().angularZLimit.limit);
		Assert.NotEqual(50, baken[shown].GetComponent<ConfigurableJoint>().angularZLimit.limit);
		Assert.True(c_game.tutorialMas[3]);
		NoExceptions();
	}

	[Fact]
	public void Job11_PressesThatLayNoChain()
	{
		PlayFresh(1);

		// Level 1: blocked until the buoy hint page (list02) has been closed.
		Host.Drag(300, 250, 500, 250);
		Assert.True(create_baken.empty_rotator == null);
		ClosePage(WaitFor("list01(Clone)"));
		GameObject list02 = WaitFor("list02(Clone)");
		Assert.True(create_baken.bakenBlock);
		ClosePage(list02);
		Assert.True(create_baken.empty_rotator == null);
		Assert.False(create_baken.bakenBlock);

		Host.Drag(300, 250, 500, 250);
		GameObject chain = create_baken.empty_rotator;
		Assert.True(create_baken.notEmpty);

		// The tap that closes a page is not picked, so it leaves the chain.
		ClosePage(OpenPage(c_game.obj.GetComponent<c_game>().list4Pref));
		Assert.True(create_baken.empty_rotator == chain && chain != null);
		Assert.True(create_baken.notEmpty);

		// A press on a buoy lays nothing; a new press on free water replaces the chain; released
		// before one buoy shows, it leaves none.
		Tap(c_unempty.baken[1]);
		Assert.True(create_baken.empty_rotator == chain && chain != null);
		Host.Press(300, 150);
		Frames(1);
		Assert.True(chain == null);
		Assert.False(create_baken.notEmpty);
		GameObject rotator = create_baken.empty_rotator;
		Host.MoveTo(320, 150);
		Frames(2);
		Host.Release();
		Frames(2);
		Assert.True(rotator == null && create_baken.empty_rotator == null);
		Assert.False(create_baken.notEmpty);
		NoExceptions();
	}

	[Fact]
	public void Job11_AnchorFreedOnlyWhileTheMothershipIsInsideAndChainMoverSteps()
	{
		StartGame();
		GameObject anchor = Object.Instantiate(Resources.Load("Prefabs/anchor")) as GameObject;
		GameObject mom = create_alien_game.obj;
		Collider baken = (Object.Instantiate(Resources.Load("Prefabs/baken")) as GameObject).collider;

		Host.Trigger("OnTriggerEnter", anchor.collider, baken);
		Assert.True(anchor.rigidbody.isKinematic);
		Host.Trigger("OnTriggerEnter", anchor.collider, mom.collider);
		Assert.False(anchor.rigidbody.isKinematic);
		Host.Trigger("OnTriggerExit", anchor.collider, baken);
		Assert.False(anchor.rigidbody.isKinematic);
		Host.Trigger("OnTriggerExit", anchor.collider, mom.collider);
		Assert.True(anchor.rigidbody.isKinematic);

		// c_move_baken_chain: 20 units a frame towards the point (aimed 0.7 below it), then endOfPath.
		GameObject mover = FirstScene.Make("chain", null, 0, 0, 0, typeof(c_move_baken_chain));
		Frames(1);
		c_move_baken_chain.destinationPoint = new Vector3(200, 0.7f, 0);
		Frames(5);
		Assert.Equal(100, mover.transform.localPosition.x, 3);
		Assert.Equal(0, mover.transform.localPosition.y, 3);
		Assert.False(c_move_baken_chain.endOfPath);
		Frames(5);
		Assert.True(c_move_baken_chain.endOfPath);
		Assert.InRange(mover.transform.localPosition.x, 179.9f, 200);
		NoExceptions();
	}

	[Fact]
	public void Job18_BuoyHintPullsItsOwnChainWithTheFingerInEachLoop()
	{
		PlayFresh(2);
		Host.Drag(300, 250, 500, 250);
		GameObject chain = create_baken.empty_rotator, anchor = c_unempty.anchor;
		GameObject[] baken = (GameObject[])c_unempty.baken.Clone();

		GameObject page = OpenPage(c_game.obj.GetComponent<c_game>().list2Pref);
		Transform finger = page.GetComponentsInChildren<c_finger_tap>(true)[0].transform;

		// Each loop lays a chain where the finger is; pressed, the finger moves right past x 200 and pulls it along.
		List<GameObject> pulled = new List<GameObject>();
		GameObject rotator = null;
		Vector2 offset = Vector2.zero;
		bool midway = false;
		for (int f = 0; f < 600 && pulled.Count < 2; f++)
		{
			Frames(1);
			Transform r = create_baken_tutorial.empty_rotator.transform;
			if (r.gameObject != rotator) { rotator = r.gameObject; midway = false; }
			if (!c_finger_tap.down || pulled.Contains(rotator)) continue;
			Vector2 now = (Vector2)r.localPosition - (Vector2)finger.localPosition;
			if (!midway && finger.localPosition.x >= 0) { midway = true; offset = now; }
			else if (midway && finger.localPosition.x >= 200)
			{
				Assert.True((now - offset).magnitude < 0.01f && now.magnitude < 8, "chain to finger " + now + ", midway " + offset);
				pulled.Add(rotator);
			}
		}
		Assert.Equal(2, pulled.Count);
		Assert.True(pulled[0] == null);
		c_unempty_tutor tutor = pulled[1].GetComponent<c_unempty_tutor>();
		Assert.Equal(9, tutor.baken.Length);
		Assert.All(tutor.baken, b => Assert.Same(pulled[1].transform, b.transform.parent));

		// The player's chain is left as it was.
		Assert.True(create_baken.empty_rotator == chain && chain != null);
		Assert.Same(anchor, c_unempty.anchor);
		Assert.Equal(baken, c_unempty.baken);
		Assert.True(create_baken.notEmpty);
		NoExceptions();
	}

	[Fact]
	public void Job18_HintPagePausesBodiesAndSoundsAndRestoresThem()
	{
		PlayFresh(2);
		Frames(150); // the mothership has arrived
		Host.Drag(300, 250, 500, 250);
		Rigidbody buoy = c_unempty.baken[0].rigidbody, anchor = c_unempty.anchor.rigidbody;
		buoy.velocity = new Vector3(3, 4, 0);
		AudioSource sea = FirstScene.Make("sea", null, 0, 0, 0, typeof(AudioSource)).audio, demo = FirstScene.Make("demo", null, 0, 0, 0, typeof(AudioSource)).audio;
		foreach (AudioSource s in new[] { sea, demo }) { s.clip = Resources.Load("Sound/tickW") as AudioClip; s.loop = true; s.Play(); }
		demo.ignoreListenerVolume = true;
		AnimationState flight = c_alien_ship.obj.animation["alienplateanim"];
		Assert.True(c_alien_ship.obj.active);

		GameObject page = OpenPage(c_game.obj.GetComponent<c_game>().list5Pref);

		Assert.True(buoy.isKinematic && anchor.isKinematic);
		Assert.True(sea.mute);
		Assert.False(sea.isPlaying);
		Assert.True(demo.isPlaying);
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(load.tutorial && pause_game.pause);
		Assert.Equal(0f, flight.speed);

		ClosePage(page);

		Assert.False(buoy.isKinematic);
		Assert.Equal(new Vector3(3, 4, 0), buoy.velocity);
		Assert.True(anchor.isKinematic);
		Assert.True(sea.isPlaying && !sea.mute);
		Assert.Equal(1f, AudioListener.volume);
		Assert.False(load.tutorial || pause_game.pause);
		Assert.Equal(1f, flight.speed);
		NoExceptions();
	}

	[Fact]
	public void Job18_FishingBoatAndSaucerPagesLoopOnThePageClock()
	{
		PlayLevel(2);
		Host.Run(8);
		// Unseen, the fishing boat's and the saucer's hints open as c_game spawns them, and stop its clock.
		c_game.tutorialMas[8] = c_game.tutorialMas[9] = false;
		c_game.smokerEnable = c_game.pirateEnable = true;
		Frames(1);
		float time = c_game.gameTime;

		// The fishing boat's finger reaches the rod, then the alien in the smoke; each wreck ends.
		List<GameObject> wrecks = new List<GameObject>();
		for (int f = 0; f < 540; f++)
		{
			Frames(1);
			foreach (string name in new[] { "rodDrop(Clone)", "alienD(Clone)", "destroyPlate(Clone)" })
				if (GameObject.Find(name) is GameObject w && !wrecks.Contains(w)) wrecks.Add(w);
		}
		Assert.Equal(new[] { "rodDrop(Clone)", "destroyPlate(Clone)", "alienD(Clone)" }, wrecks.Select(w => w.name));
		Assert.All(wrecks, w => Assert.True(w == null));
		Assert.Equal(time, c_game.gameTime);
		NoExceptions();
	}

	[Fact]
	public void Job18_DolphinPageTapsEachDolphinPastTheMiddleAndSendsANewOne()
	{
		StartGame();
		list01 demo = (Object.Instantiate(FirstScene.gamePrefab.GetComponent<c_game>().list1Pref) as GameObject).GetComponent<list01>();
		Frames(1);
		GameObject first = demo.dolpfine;
		Assert.InRange(first.transform.localPosition.x, 220, 230);

		int f = 0;
		while (f++ < 150 && !first.GetComponent<c_dolphin>().tap) Frames(1);
		Assert.InRange(first.transform.localPosition.x, -28, -20);
		Assert.Equal(0f, demo.finger.renderer.material.mainTextureOffset.y);
		Frames(10);
		Assert.Equal(0.5f, demo.finger.renderer.material.mainTextureOffset.y);
		for (f = 10; f < 200 && demo.dolpfine == first; f++) Frames(1);
		Assert.True(first == null);
		Assert.Contains(demo.transform.Cast<Transform>(), t => t.name == "dolphin_danceTutorial(Clone)");
		Assert.InRange(f, 119, 122); // 4 s after the tap
		Assert.Equal(new Vector3(230, -60, -1), demo.dolpfine.transform.localPosition);
		NoExceptions();
	}

	[Fact]
	public void Job18_ZigzagAndHelicopterPagesRunTheirActorsAndFinger()
	{
		PlayFresh(4);
		list12 zigPage = WaitFor("list12(Clone)").GetComponent<list12>();
		Transform zig = zigPage.zigzag.transform, finger = zigPage.finger.transform;
		Frames(31);

		// c_zigzag_tutorial (moved here: no physics): past a turn point, put 20 inside and pushed the other way.
		zig.localPosition = new Vector3(400, 0, 0);
		zig.rigidbody.velocity = Vector3.one;
		Frames(1);
		Assert.InRange(zig.localPosition.x, 108, 208);
		Assert.InRange(zig.constantForce.force.x, -1600, -1100);
		Assert.Equal(Vector3.zero, zig.rigidbody.velocity);
		zig.localPosition = new Vector3(-400, 0, 0);
		Frames(1);
		Assert.InRange(zig.localPosition.x, -208, -108);
		Assert.InRange(zig.constantForce.force.x, 1100, 1600);

		// Low down the finger chases and taps it (pressed for 0.3 s); it goes back up, its wreck ends.
		zig.localPosition = new Vector3(0, -100, 0);
		for (int i = 0; i < 150 && !c_finger_tap.down; i++) Frames(1);
		Assert.InRange(finger.localPosition.y, -105, -95);
		Assert.Equal(0f, finger.renderer.material.mainTextureOffset.y);
		Assert.True(!zig.gameObject.active && zig.localPosition.y == 240);
		Frames(10);
		Assert.Equal(0.5f, finger.renderer.material.mainTextureOffset.y);
		Assert.NotNull(GameObject.Find("destoyZig(Clone)"));
		Frames(20);
		Assert.Null(GameObject.Find("destoyZig(Clone)"));
		ClosePage(zigPage.gameObject);

		// c_heli_tutor: each loop it hovers 2 s tilted past x 0 while the finger fires the rockets, then flies on.
		list14 heliPage = OpenPage(c_game.obj.GetComponent<c_game>().list14Pref).GetComponent<list14>();
		Transform heli = heliPage.helicopter.transform;
		c_smooth_rotation tilt = heli.GetComponent<c_smooth_rotation>();
		for (int n = 0; n < 2; n++)
		{
			for (int i = 0; i < 300 && !(heli.gameObject.active && heli.localPosition.x <= 0); i++) Frames(1);
			float x = heli.localPosition.x;
			Assert.InRange(x, -5, 0);
			Assert.Equal(-10, tilt.distAngle);
			Frames(40);
			Assert.Equal(x, heli.localPosition.x);
			Assert.True(c_finger_tap.down);
			Assert.Same(heliPage.transform, heliPage.rocket2.transform.parent);
			Frames(25);
			Assert.True(heli.localPosition.x < x);
			Assert.Equal(10, tilt.distAngle);
			Frames(45);
			Assert.False(heli.gameObject.active);
		}
		NoExceptions();
	}

	[Fact]
	public void MouseOrbit_ReportsPressHoldAndReleaseFrameByFrameAndStopsUnderAHintPage()
	{
		StartGame();
		FirstScene.Button("target", null, 100, 150, 60, 60);
		Assert.Equal(new Vector2(-512, -384), c_mouse_orbit.worldCoord);

		Host.Press(612, 534);
		Frames(1);
		Assert.Equal(("target", "target", ""), (c_mouse_orbit.onceDownObjName, c_mouse_orbit.downObjName, c_mouse_orbit.upObjName));
		Assert.True(c_mouse_orbit.isMouseButtonDown && !c_mouse_orbit.isMouseButtonUp);
		Assert.Equal(612f, c_mouse_orbit.startMousePositionX);
		Assert.Equal(Step, c_mouse_orbit.dTimer1);
		Host.MoveTo(800, 534);
		Frames(1);
		Assert.Equal(("target", ""), (c_mouse_orbit.onceDownObjName, c_mouse_orbit.downObjName));
		Assert.Equal((612f, 800f), (c_mouse_orbit.startMousePositionX, c_mouse_orbit.curentMousePositionX));
		Host.MoveTo(612, 534);
		Frames(1);
		Assert.Equal("target", c_mouse_orbit.downObjName);
		Host.Release();
		Frames(1);
		Assert.Equal(("", "", "target"), (c_mouse_orbit.onceDownObjName, c_mouse_orbit.downObjName, c_mouse_orbit.upObjName));
		Assert.True(c_mouse_orbit.isMouseButtonUp && !c_mouse_orbit.isMouseButtonDown);
		Frames(1);
		Assert.Equal("", c_mouse_orbit.upObjName);
		Assert.False(c_mouse_orbit.isMouseButtonUp);

		// A hint page stops the game clock and picking; the flags still change.
		GameObject page = Object.Instantiate(FirstScene.gamePrefab.GetComponent<c_game>().list4Pref) as GameObject;
		Frames(20);
		Assert.Equal((0, false, 0f), (c_mouse_orbit.timerState, c_mouse_orbit.rayShooting, c_mouse_orbit.dTimer1));
		Host.Press(612, 534);
		Frames(1);
		Assert.True(c_mouse_orbit.isMouseButtonDown);
		Assert.Equal(("", ""), (c_mouse_orbit.onceDownObjName, c_mouse_orbit.downObjName));
		Host.Release();
		Frames(1);
		Assert.True(c_mouse_orbit.isMouseButtonUp);
		Assert.Equal("", c_mouse_orbit.upObjName);

		// Closing it (that release) starts both again.
		for (int i = 0; i < 90 && page != null; i++) Frames(1);
		Assert.True(page == null);
		Host.Press(612, 534);
		Frames(1);
		Assert.Equal((1, true, Step), (c_mouse_orbit.timerState, c_mouse_orbit.rayShooting, c_mouse_orbit.dTimer1));
		Assert.Equal("target", c_mouse_orbit.onceDownObjName);
		NoExceptions();
	}
}
