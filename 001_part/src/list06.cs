/*
 * Two-round tutorial loop. In the first round the surfer drifts left, the finger taps, and the
 * surfer flips and speeds off right. In the second round an alien is shown as well, and the tap
 * replaces it with a death animation and a "50" score label. Start and ph3 each reset the surfer's
 * position, scale and speed, and ph6 schedules Start so both rounds repeat.
 */
using UnityEngine;

public class list06 : MonoBehaviour {

	public Transform serferAll;

	public c_linear_move serferMoveScript;

	public GameObject finger;
	public c_move fingerMoveScript;

	public GameObject alien;
	public GameObject serfer;

	public GameObject alienDead;
	public AudioSource wind;
	
	void Awake()
	{
		audio.ignoreListenerVolume = true;
		wind.ignoreListenerVolume = true;
	}
	
	// Use this for initialization
	void Start () {
		if (c_store.sStore.sound)
			wind.Stop ();
		serferAll.localPosition = new Vector3 (100, -100, 0);
		serferAll.localScale = Vector3.one;

		serferMoveScript.speed = 0;

		finger.active = false;
		serfer.active = false;
		alien.active = false;

		finger.transform.localPosition = new Vector3 (-150, -200, -3);
		fingerMoveScript.destinationPoint = new Vector3 (0, -70, 0);

		Invoke ("ph1", 1f);
	}

	void ph1(){
		serferMoveScript.speed = -50;
		finger.active = true;
		serfer.active = true;
		if (c_store.sStore.sound)
			wind.Play ();
		Invoke ("ph2",2f);
	}

	void ph2(){
		c_finger_tap.tap = true;
		// Negative x scale mirrors the surfer for the new direction while speed changes from -50
		// to 100.
		serferAll.localScale = new Vector3(-1,1,1);
		serferMoveScript.speed = 100;
		// The finger leaves 0.4 s after the tap; the surfer keeps moving until ph3 resets it at 2
		// s.
		Invoke ("ph3_0",0.4f);
		Invoke ("ph3",2f);
	}

	void ph3_0(){
		fingerMoveScript.destinationPoint = new Vector3 (100, -200, 0);
	}

	void ph3(){
		if (c_store.sStore.sound)
			wind.Stop ();
		serferAll.localPosition = new Vector3 (100, -100, 0);
		serferAll.localScale = Vector3.one;
		
		serferMoveScript.speed = 0;

		serfer.active = false;
		finger.active = false;

		finger.transform.localPosition = new Vector3 (-150, -200, -3);
		fingerMoveScript.destinationPoint = new Vector3 (0, -70, 0);

		Invoke ("ph4",1f);
	}

	void ph4(){
		serferMoveScript.speed = -50;
		finger.active = true;
		serfer.active = true;
		alien.active = true;
		if (c_store.sStore.sound)
			wind.Play ();
		Invoke ("ph5",2f);
	}

	void ph5(){
		c_finger_tap.tap = true;
		alien.active = false;
		if (c_store.sStore.sound)
			audio.Play ();

		GameObject prf = Instantiate (alienDead) as GameObject;
		prf.GetComponent<complex_anim> ().timer1 = false;
		prf.transform.parent = transform;
		// Placed by world position, 2 units along negative z from the surfer.
		prf.transform.position = serfer.transform.position + Vector3.back*2;

		prf = Instantiate (Resources.Load ("Prefabs/score_label_tutorial"), transform.localPosition, Quaternion.identity) as GameObject;
		prf.transform.parent = transform;
		// The label goes 50 units above the surfer and 3 units along negative z.
		prf.transform.position = serfer.transform.position + Vector3.up*50 + Vector3.back*3;
		prf.GetComponent<c_number_label_tutorial> ().text = "50";

		Invoke ("ph6",0.4f);

	}

	void ph6(){
		fingerMoveScript.destinationPoint = new Vector3 (100, -200, 0);
		// Reruns the first round; a full cycle is 1 + 2 + 2 + 1 + 2 + 0.4 + 1.4 = 9.8 s.
		Invoke ("Start",1.4f);
	}

	// Update is called once per frame
	void Update () {

	}
}
