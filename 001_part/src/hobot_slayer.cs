/*
 * Attaches to the current target ship and plays an 18-frame sprite over the ship's hobot. At frame
 * 8 it takes 50 hP from the ship and removes the hobot, and it destroys itself after the last
 * frame.
 */
using System;
using UnityEngine;

public class hobot_slayer : MonoBehaviour {

	private float timer;

	private float currentFrame;

	private GameObject ship;

	private GameObject hobot;

	private int shipType = -1;

	private void Start() {
		ship = c_ship.targetShip;
		transform.parent = ship.transform;
		shipType = ship.GetComponent<c_ship>().shipType;
		hobot = ship.GetComponent<c_ship>().hobot;
		transform.localScale = hobot.transform.localScale;
		transform.position = hobot.transform.position;
		// Placed 48 below and 11.5 to one side of the hobot; ship type 2 is mirrored, so its side
		// test on speed is reversed.
		if (shipType == 2) {
			transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
			if (ship.GetComponent<c_ship>().speed < 0f) {
				transform.position -= new Vector3(11.5f, 48, 0.1f);
			}
			else {
				transform.position -= new Vector3(-11.5f, 48, 0.1f);
			}
		}
		else {
			if (ship.GetComponent<c_ship>().speed > 0f) {
				transform.position -= new Vector3(11.5f, 48, 0.1f);
			}
			else {
				transform.position -= new Vector3(-11.5f, 48, 0.1f);
			}
		}
	}

	private void OnDestroy() {
		c_game.negative_group = false;
		c_game.animalsAndRestCount--;
	}

	private void Update() {
		timer += c_mouse_orbit.dTimer1;
		if (timer > 0.2f) {
			currentFrame += 1;
			if (currentFrame == 8 && hobot != null) {
				ship.GetComponent<c_ship>().hP -= 50;
				UnityEngine.Object.Destroy(hobot);
			}
			if (currentFrame > 17) {
				UnityEngine.Object.Destroy(this.gameObject);
			}
			else {
				timer = 0f;
				// The sheet has 3 columns and 6 rows, read top down: frame 8 gives column 1 (x
				// offset 0.333) and row 2 (y offset 0.5).
				renderer.material.mainTextureOffset = new Vector2((0.33333334f * (int)(currentFrame / 6)), 0.16666667f * (6 - currentFrame % 6 - 1));
			}
		}
	}
}
