/*
 * When its object is destroyed after a real level completion, it saves time, score and tutorial
 * flags, advances the level, resets the coast state and writes the store. Objects marked fake, or
 * destroyed while the application quits, skip all of this.
 */
using System;
using UnityEngine;

public class level_complete : MonoBehaviour {

	public GameObject killingList;

	public bool fake = false;

	private bool quit = false;

	private void Start() {
	}

	private void OnDestroy() {
		if (!fake && !quit) {
			object_mass.mas["coast_bar_needle"].transform.localPosition = new Vector3(-500, -510, object_mass.mas["coast_bar_needle"].transform.localPosition.z);
			c_store.sStore.gameTime = c_game.gameTime;
			c_store.sStore.score = c_score.score;
			int i;
			for (i = 0; i < c_store.sStore.tutorials.Length; i++) {
				c_store.sStore.tutorials[i] = c_game.tutorialMas[i];
			}
			// The rating prompt is checked before the level increments, so it appears on finishing
			// level 3.
			if (c_store.sStore.lvl == 3 && c_store.sStore.rate < 3) {
				PluginMessageReciever.askUserAboutRateGame();
			}
			c_store.sStore.lvl++;
			c_game.timer_to_alienDrop = -2f;
			c_alienend.alienFinishCount = 0;
			load.coast_bar = 0;
			object_mass.mas["coast_slime"].transform.localScale = new Vector3(0f, 1.4f, 1f);
			object_mass.mas["coast_slime"].renderer.sharedMaterial.mainTextureScale = new Vector2(0, 1);
			c_store.fSave();
			c_alien.ningePos.Clear();
			UnityEngine.Object.Instantiate(killingList);
			UnityEngine.Object.DestroyImmediate(c_game.buldozerClock);
			c_mouse_orbit.timerState = 0;
		}
	}

	private void OnApplicationQuit() {
		quit = true;
	}
}
