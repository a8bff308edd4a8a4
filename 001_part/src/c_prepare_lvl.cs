/*
 * Sets up global game state for the level stored in c_store.sStore. clearStore wipes saved
 * progress back to level 1, with no score, no time and no tutorials seen. func then rebuilds the
 * per-level state: it zeroes the kill and spawn counters, restores time, score and tutorial flags
 * from the store, and derives difficulty values and the colour suffix for alien materials from the
 * level number. func reads c_game.oilsmas and c_game.momMaterial, so both must exist before it
 * runs.
 */
using System;
using UnityEngine;

public class c_prepare_lvl : MonoBehaviour {

	public static int maxGameTime;
	/// <summary>
	/// Suffix appended to material and texture paths; it is empty for the first three levels.
	/// </summary>
	public static string alienColor;
	public static Material serferAlien;

	private void Start() {
	}

	public static void clearStore() {
		c_score.score = 0;
		c_game.gameTime = 0f;
		c_store.sStore.gameTime = 0f;
		c_store.sStore.lvl = 1;
		c_store.sStore.score = 0;
		c_game.animalsAndRestCount = 0;
		c_game.shipsOnScreen = 0;
		for (int i = 0; i < c_store.sStore.tutorials.Length; i++) {
			c_store.sStore.tutorials[i] = false;
		}
	}

	public static void func() {
		Resources.UnloadUnusedAssets();
		if (c_girl_no.no) {
			GameObject obj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/" + "girl_walk")) as GameObject;
			obj.name = "girl_walk";
			obj.transform.parent = c_game.obj.transform;
			c_girl_no.no = false;
		}
		for (int i = 0; i < c_alien_kill_counts.aliensWere.Length; i++) {
			c_alien_kill_counts.aliensWere[i] = 0;
			c_alien_kill_counts.aliensWereKilled[i] = 0;
		}
		c_game.katerEnable = false;
		c_game.smokerEnable = false;
		c_game.pirateEnable = false;
		c_game.alienSubmarineEnable = false;
		c_game.hobot_illuminatorEnable = false;
		c_game.negative_group = false;
		create_alien_game.zigzagCounter = 0;
		create_alien_game.torpedaCounter = 0;
		c_game.openAnimals[constants.birdSmall] = true;
		c_game.openAnimals[constants.birdBig] = true;
		c_game.openAnimals[constants.dolphin] = true;
		create_alien_game.alienCount = 0;
		c_game.gameTime = c_store.sStore.gameTime;
		c_score.score = c_store.sStore.score;
		for (int i = 0; i < c_store.sStore.tutorials.Length; i++) {
			c_game.tutorialMas[i] = c_store.sStore.tutorials[i];
		}
		// Higher levels get a smaller limit: levels 1-6 get 9, 7-10 get 8, 11-13 get 7, and 14 and
		// up get 6.
		if (c_store.sStore.lvl >= 14) {
			c_unempty.maxBaken = 6;
		}
		else if (c_store.sStore.lvl >= 11) {
			c_unempty.maxBaken = 7;
		}
		else if (c_store.sStore.lvl >= 7) {
			c_unempty.maxBaken = 8;
		}
		else {
			c_unempty.maxBaken = 9;
		}
		if (c_store.sStore.lvl < 4) {
			alienColor = string.Empty;
		}
		else if (c_store.sStore.lvl < 6) {
			alienColor = "Blue";
		}
		else {
			// From level 6 the colour cycles through three entries by level; for example, level 7
			// uses index 0 and level 8 uses index 1.
			alienColor = constants.enemyColor[(c_store.sStore.lvl - 1) % 3];
		}
		c_game.maxShipsOnScreen = 2;
		maxGameTime = 240;
		c_game.extraAlienCountMax = 10;
		if (c_store.sStore.lvl >= 11) {
			c_game.extraAlienCountMax = 20;
		}
		else if (c_store.sStore.lvl >= 8) {
			c_game.extraAlienCountMax = 15;
		}
		// Mom health grows by two per level, so level 3 gives 16; the one-shot flag set from the
		// dev menu makes it 1.
		if (!load.oneShoot) {
			c_game.alienMomsHelth = 2 * c_store.sStore.lvl + 10;
		}
		else {
			c_game.alienMomsHelth = 1f;
		}
		// Spawn speed factor: 0.25 on level 1, 0.5 on level 2, 0.75 on level 3 and 1 from level 4.
		create_alien_game.genK = 0.25f;
		if (c_store.sStore.lvl >= 2) {
			create_alien_game.genK = 0.5f;
		}
		if (c_store.sStore.lvl >= 3) {
			create_alien_game.genK = 0.75f;
		}
		if (c_store.sStore.lvl >= 4) {
			maxGameTime = 360;
			c_game.maxShipsOnScreen = 1;
			// A nonzero counter turns on that alien type in create_alien_game. A value of 10 means
			// a zigzag on every eleventh spawn tick, and 30 means a torpedo on every thirty-first.
			create_alien_game.zigzagCounter = 10;
			create_alien_game.genK = 1f;
		}
		if (c_store.sStore.lvl >= 6) {
			maxGameTime = 480;
			create_alien_game.torpedaCounter = 30;
		}
		print(alienColor);
		c_game.momMaterial[0] = Resources.Load("Materials/oiltower"+alienColor) as Material;
		for (int i = 1; i < 4; i++)
		{
			// Damage stages 1 to 3, which create_alien_game.hpTest picks as health falls.
			c_game.momMaterial[i] = Resources.Load("Materials/oiltowerd" + i + alienColor) as Material;
		}
		// These materials are set on the prefabs themselves, so every zigzag and torpedo spawned
		// later gets the level's colour.
		c_game.oilsmas[3].GetComponent<Renderer>().material = Resources.Load("Materials/zigzag"+alienColor) as Material;
		c_game.oilsmas[4].GetComponent<Renderer>().material  = Resources.Load("Materials/torpeda"+alienColor) as Material;
		serferAlien = Resources.Load("Materials/serfer2alien") as Material;
		serferAlien.mainTexture = Resources.Load("Textures/serfer2alien"+alienColor) as Texture;
		for (int i = 0; i < 3; i++)
		{
			// These shared materials are changed in place, so the new texture stays until the next
			// call.
			Material m = Resources.Load("Materials/alienSkin"+i) as Material;
			m.mainTexture = Resources.Load("Textures/oil_" +i+ alienColor) as Texture;
		}
		// A saved time longer than the new limit is cut down to the limit.
		if (c_store.sStore.gameTime > maxGameTime)
		{
			c_store.sStore.gameTime = maxGameTime;
			c_game.gameTime = maxGameTime;
		}

	}

	private void Update() {
	}
}
