/*
 * Mine tutorial loop: a mine appears at a random point with x and y each in [-100, 100], and the
 * finger flies to it 0.8 s later. The finger taps on arrival and leaves 0.5 s after that; it is
 * hidden 1 s later, and a new mine spawns 1 s after that.
 */
using UnityEngine;

public class list10 : MonoBehaviour {

	// Use this for initialization
	public GameObject alienMine;
	public simple_anim mineAnim;

	public GameObject finger;
	public c_move fingerMove;

	void Start () {
		alienMine.active = false;
		finger.active = false;


		Invoke ("mineBorn" , 1f);
	}

	void mineBorn(){
		finger.transform.localPosition = new Vector3 (-150, -200, -3);

		alienMine.transform.localPosition  = new Vector3 (Random.value*200 -100, Random.value*200 -100, -1);

		mineAnim.reverce = true;
		mineAnim.onceHide = false;
		alienMine.active = true;


		Invoke ("fingerBegin" , 0.8f);
	}

	void fingerBegin(){
		finger.active = enabled;
		fingerMove.destinationPoint = alienMine.transform.localPosition;
	}

	void fingerBack(){
		fingerMove.destinationPoint = new Vector3 (300, -300);
		Invoke ("fingerEnd" , 1f);
	}

	void fingerEnd() {
		finger.active = false;
		
		Invoke ("mineBorn" , 1f);
	}

	// Update is called once per frame
	void Update () {

		// mineAnim.reverce acts as a once-flag: it is cleared here and set again only in mineBorn.
		if (finger.active && mineAnim.reverce && fingerMove.endOfPath) {
			c_finger_tap.tap = true;

			mineAnim.reverce = false;
			mineAnim.onceHide = true;
			Invoke ("fingerBack" , 0.5f);
		}
	}
}
