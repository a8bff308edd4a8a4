/*
 * About once every time unit, spawns one of three alien prefabs 50 below itself, pushed left by an
 * impulse of up to 200 and a steady force of up to 50 left and 100 down. A tap while the dev menu
 * is on fakes a mom death and sets the one-shot flag.
 */
using System;
using UnityEngine;

public class create_alien : MonoBehaviour {

	private float timer;

	private void Start() {
	}

	private void Update() {
		timer += c_mouse_orbit.dTimer1;
		if (timer > 1f) {
			int i = UnityEngine.Random.Range(1, 4);
			GameObject fab = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/alien" + i + "m"), transform.localPosition - Vector3.up * 50, Quaternion.identity) as GameObject;
			fab.transform.parent = this.transform;
			fab.name = "alien";
			fab.rigidbody.AddForce(UnityEngine.Random.value * -200f, 0, 0, ForceMode.Impulse);
			fab.constantForce.force = new Vector3(UnityEngine.Random.value * -50f, -100f, 0);
			timer = 0f;
		}
		if ((c_mouse_orbit.onceDownObjName == name) && load.devMenu) {
			load.oneShoot = true;
			GameObject fab2 = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/" + "alienMomDie"), transform.localPosition, Quaternion.identity) as GameObject;
			c_game.alienMomsHelth = 1;
			// fake stops level_complete from advancing the level when this object is destroyed.
			fab2.GetComponent<level_complete>().fake = true;
			UnityEngine.Object.DestroyImmediate(this.gameObject);
		}
	}
}
