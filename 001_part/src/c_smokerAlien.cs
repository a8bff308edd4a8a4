/*
 * Bobs the object 4 units up and down around its start position and rocks it about z at 10 degrees
 * a second, reversing when the whole-degree angle reads 20 or 340.
 */
using UnityEngine;

public class c_smokerAlien : MonoBehaviour {

	public Transform myTrans;

	private float dir = 10f;

	private Vector3 oldPos;

	private void Start() {
		oldPos = myTrans.localPosition;
	}

	private void Update() {
		myTrans.localPosition = oldPos + new Vector3(0f, Mathf.Sin(Time.time) * 4f, 0f);
		myTrans.localEulerAngles = myTrans.localEulerAngles + new Vector3(0f, 0f, Time.deltaTime * dir);
		if (Mathf.Floor(myTrans.localEulerAngles.z) == 20f && dir > 0f || Mathf.Floor(myTrans.localEulerAngles.z) == 340f && dir < 0f) {
			dir = -dir;
		}
	}
}
