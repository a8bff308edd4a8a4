/*
 * Tutorial cycle built on Invoke delays: the marine appears 1 s after Start and the finger 0.5 s
 * later. The tap 1.4 s after that hides the marine and spawns a destruction animation and a "200"
 * score label. The finger is then sent away, and end resets it and calls Start, so one pass takes
 * 1 + 0.5 + 1.4 + 0.5 + 1.5 = 4.9 s.
 */
using UnityEngine;

public class list05 : MonoBehaviour {

	public GameObject marine;
	public GameObject subDestroy;
	public GameObject finger;

	public c_move fingerMove;
	
	void Awake()
	{
		audio.ignoreListenerVolume = true;
		
		finger.active = false;
		marine.active = false;
	}
	
	// Use this for initialization
	void Start () {
		Invoke ("subCame" , 1f);
	}
	
	void subCame() {
		marine.active = true;
		Invoke ("fingerCame", 0.5f);
	}

	void fingerCame() {
		finger.active = true;
		Invoke ("fingerTap" , 1.4f);
	}

	void fingerTap(){
		c_finger_tap.tap = true;
		if (c_store.sStore.sound)
			audio.Play ();

		marine.active = false;
		GameObject prf = Instantiate (subDestroy) as GameObject;
		prf.transform.parent = transform;
		prf.transform.localPosition = marine.transform.localPosition + Vector3.down*10;
		prf.GetComponent<complex_anim> ().timer1 = false;

		prf = Instantiate (Resources.Load ("Prefabs/score_label_tutorial")) as GameObject;
		prf.transform.parent = transform;
		// The label sits 3 units along negative z from the marine's position.
		prf.transform.localPosition = marine.transform.localPosition + Vector3.back*3;
		prf.GetComponent<c_number_label_tutorial> ().text = "200";

		Invoke ("preEnd" , 0.5f);
	}

	void preEnd(){
		fingerMove.destinationPoint = new Vector3 (200, -200, 0);
		Invoke ("end" , 1.5f);
	}

	void end() {
		finger.active = false;
		finger.transform.localPosition = new Vector3 (-150, -200, -3);
		fingerMove.destinationPoint = new Vector3 (-10, -60, 0);
		Start();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
