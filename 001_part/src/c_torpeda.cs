/*
 * Torpedo alien. It counts itself in the shared alien tallies and plays a sprite animation on a
 * 0.9 time-unit cycle, diving during one part of it. It ends by hitting the coast or a ship, by
 * being tapped, or when the mom spawner object goes inactive.
 */
using System;
using UnityEngine;

public class c_torpeda : MonoBehaviour {

	public GameObject torpedaCollider;

	private float timer;

	/// <summary>
	/// On the coast, the x position decides side effects: near one screen edge it sets the palm
	/// flag, near the other it sets the tower flag, and within 50 of centre it sets the girl flag.
	/// More than one flag can be set.
	/// </summary>
	private void OnTriggerEnter(Collider other) {
		if (other.name == "coast_col") {
			GameObject fab = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/" + "explosion"), this.transform.localPosition, Quaternion.identity) as GameObject;
			fab.transform.parent = c_game.obj.transform;
			UnityEngine.Object.Destroy(this.gameObject);
			load.blow.PlayOneShot(load.blow.clip);
			if (transform.localPosition.x < c_mouse_orbit.worldCoord.x + 150f) {
				c_palm.mineTouch = true;
			}
			if (transform.localPosition.x > -c_mouse_orbit.worldCoord.x - 100f) {
				c_watcher_tower.bomb = true;
			}
			if (transform.localPosition.x > -50f && transform.localPosition.x < 50f) {
				c_girl_sit.mine = true;
			}
		}
		// Any ship it hits has its hP set to 0, so the ship collider must carry c_ship.
		if (other.tag == "ship") {
			GameObject fab2 = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/" + "explosion"), this.transform.localPosition, Quaternion.identity) as GameObject;
			fab2.transform.parent = c_game.obj.transform;
			other.GetComponent<c_ship>().hP = 0f;
			load.blow.PlayOneShot(load.blow.clip);
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	private void Start() {
		if (torpedaCollider != null) {
			// Giving the child collider the same name lets a tap on that collider match
			// onceDownObjName below.
			torpedaCollider.name = name;
		}
		c_alien_kill_counts.aliensWere[constants.torpeda]++;
		create_alien_game.alienCount++;
	}

	private void OnDestroy() {
		create_alien_game.alienCount--;
	}

	private void Update() {
		timer += c_mouse_orbit.dTimer1;
		if (timer > 0.9f) {
			timer = 0f;
			renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		}
		else if (timer > 0.8f) {
			renderer.material.mainTextureOffset = new Vector2(0.8f, 0f);
		}
		else if (timer > 0.7f) {
			renderer.material.mainTextureOffset = new Vector2(0.6f, 0f);
		}
		else if (timer > 0.6f) {
			if (c_ship.targetShip != null) {
				if (transform.localPosition.y > c_ship.targetShip.transform.localPosition.y) {
					Vector2 direction = c_ship.targetShip.transform.localPosition - this.transform.localPosition;
					direction.y = 0f;
					direction.Normalize();
					rigidbody.AddForce(direction * 700f);
				}
				else {
					// Range(0, 2) returns 0 or 1, so the factor 1 - 2r is +1 or -1.
					rigidbody.AddForce(new Vector2((UnityEngine.Random.value * 200f + 500f) * (1 - UnityEngine.Random.Range(0, 2) * 2), 0f));
				}
			}
			else {
				rigidbody.AddForce(new Vector2((UnityEngine.Random.value * 200f + 500f) * (1 - UnityEngine.Random.Range(0, 2) * 2), 0f));
			}
			rigidbody.AddForce(Vector2.up * (-1200f));
			renderer.material.mainTextureOffset = new Vector2(0.4f, 0f);
		}
		else if (timer > 0.5f) {
			renderer.material.mainTextureOffset = new Vector2(0.2f, 0f);
		}
		// When the mom spawner is deactivated, every remaining torpedo dies this way, counts as
		// killed and shows the 200 score label.
		if ((c_mouse_orbit.onceDownObjName == name) || !create_alien_game.obj.active) {
			GameObject fab = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/" + "aliendead"), this.transform.localPosition, Quaternion.identity) as GameObject;
			fab.transform.parent = c_game.obj.transform;
			c_alien_kill_counts.aliensWereKilled[constants.torpeda]++;
			fab = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/score_plus_label"), transform.localPosition, Quaternion.identity) as GameObject;
			fab.GetComponent<c_number_label>().score = 200;
			load.serferBlow.PlayOneShot(load.serferBlow.clip);
			UnityEngine.Object.DestroyImmediate(this.gameObject);
		}
	}
}
