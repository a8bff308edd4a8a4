/*
 * Zigzag alien. It bounces sideways between two randomly placed x bounds while a constant force
 * pushes it down. On reaching the coast it dies if the bulldozer is active; otherwise it becomes a
 * walker sent to the next coast point. It keeps the shared alien count through Start and
 * OnDestroy, and dies like the torpedo when tapped or when the mom spawner goes inactive.
 */
using System;
using UnityEngine;

public class c_zigzag : MonoBehaviour {

	public GameObject zigzagCollider;

	private float randLeftSide = -300f;

	private float randRightSide = 300f;

	private void Start() {
		if (zigzagCollider != null) {
			zigzagCollider.name = name;
		}
		c_alien_kill_counts.aliensWere[constants.zigzag]++;
		create_alien_game.alienCount++;
		// The bounds mirror each other around x 0, each moved up to 100 units by chance. The left
		// bound is half of worldCoord.x minus the random part; the right bound is minus half of
		// worldCoord.x plus the random part.
		randLeftSide = -UnityEngine.Random.value * 100f + c_mouse_orbit.worldCoord.x / 2f;
		randRightSide = UnityEngine.Random.value * 100f - c_mouse_orbit.worldCoord.x / 2f;
	}

	private void OnDestroy() {
		create_alien_game.alienCount--;
	}

	private void OnTriggerEnter(Collider other) {
		// At most 20 aliens finish on the coast; once that count is reached, a zigzag passing
		// through is not handled here.
		if ((other.name == "coast_col") && c_alienend.alienFinishCount < 20) {
			if (c_game.buldozer) {
				GameObject fabOld = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/" + "aliendead"), transform.localPosition, Quaternion.identity) as GameObject;
				fabOld.transform.parent = c_game.obj.transform;
				UnityEngine.Object.Destroy(this.gameObject);
			}
			else {
				GameObject fab = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/" + "ninge")) as GameObject;
				fab.name = "ninge";
				fab.transform.parent = c_game.obj.transform;
				fab.transform.localPosition = transform.position - Vector3.forward*3;
				fab.transform.localEulerAngles = new Vector3(0, 0, UnityEngine.Random.value*360);
				// Coast points are keyed by the 1-based finish number as a string, so the first
				// landing uses "1" and raises the count to 1.
				fab.GetComponent<c_move>().destinationPoint = cost_point_mass.coastCoords[(c_alienend.alienFinishCount + 1).ToString()];
				c_alienend.alienFinishCount++;
				UnityEngine.Object.Destroy(this.gameObject);
			}
		}
	}

	private void Update() {
		var vect = transform.localPosition;
		if (transform.localPosition.x < randLeftSide || transform.localPosition.x > randRightSide)
		{
			// Crossing a bound snaps the zigzag 20 units back inside and draws a new opposite
			// bound. It is then pushed 1100-1600 back across and 240-330 down and tilted 50
			// degrees that way. Its velocity is cleared so the old drift does not carry over.
			if (vect.x < randLeftSide)
			{
				vect.x = randLeftSide + 20;
				randRightSide = UnityEngine.Random.value * 100f - c_mouse_orbit.worldCoord.x / 2f;
				constantForce.force = new Vector3(UnityEngine.Random.value * 500 + 1100, -(UnityEngine.Random.value * 90 + 240), 0);
				transform.localEulerAngles = new Vector3(0, 0, 50);
			}
			if (vect.x > randRightSide)
			{
				vect.x = randRightSide - 20;
				randLeftSide = -UnityEngine.Random.value * 100f + c_mouse_orbit.worldCoord.x / 2f;
				constantForce.force = new Vector3(-(UnityEngine.Random.value * 500 + 1100), -(UnityEngine.Random.value * 90 + 240), 0);
				transform.localEulerAngles = new Vector3(0, 0, -50);
			}
			transform.localPosition = vect;
			rigidbody.velocity = Vector3.zero;
		}
		if ((c_mouse_orbit.onceDownObjName == name) || !create_alien_game.obj.active) {
			GameObject fab = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/" + "aliendead"), transform.localPosition, Quaternion.identity) as GameObject;
			fab.transform.parent = c_game.obj.transform;
			c_alien_kill_counts.aliensWereKilled[constants.zigzag]++;
			fab = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/score_plus_label"), transform.localPosition, Quaternion.identity) as GameObject;
			fab.GetComponent<c_number_label>().score = 200;
			load.serferBlow.PlayOneShot(load.serferBlow.clip);
			UnityEngine.Object.DestroyImmediate(this.gameObject);
		}
	}
}
