/*
 * Looping tutorial: one second after Start a rotator is spawned, and 0.5 s later a slayer
 * animation plays. After another 0.5 s the joint on baken[4] is removed and every baken falls
 * under gravity. 4 s after that, all baken and the rotator are destroyed and enable runs again at
 * once.
 */
using UnityEngine;

public class list03 : MonoBehaviour {


	public GameObject rotatorPref;
	public GameObject slayerPref;
	private GameObject rotator;

	// Use this for initialization
	void Start () {
		audio.ignoreListenerVolume = true;

		Invoke ("enable", 1f);
	}
	
	void enable () {
		rotator = Instantiate (rotatorPref) as GameObject;
		rotator.transform.parent = transform;
		rotator.transform.localPosition = new Vector3 (-150, -150, -1);
		rotator.transform.localEulerAngles = new Vector3 (0, 0, 5);
		rotator.GetComponent<c_unempty_tutor> ().listTransform = transform;

		Invoke ("phase1_KillerPhenomenon", 0.5f);
	}

	void phase1_KillerPhenomenon(){
		GameObject prf = Instantiate (slayerPref) as GameObject;
		prf.transform.parent = transform;
		prf.transform.localPosition = new Vector3 (0, -130, -16);
		prf.GetComponent<complex_anim> ().timer1 = false;
		Invoke ("phase2_breakMe", 0.5f);
	}
	
	void phase2_breakMe(){
		c_unempty_tutor un = rotator.GetComponent<c_unempty_tutor> ();


		// Needs baken to hold at least five entries.
		DestroyImmediate (un.baken[4].GetComponent<ConfigurableJoint>());
		if (c_store.sStore.sound)
			audio.Play ();
		for (int i = 0; i<un.baken.Length; i++){
			un.baken[i].rigidbody.useGravity = true;
			un.baken[i].rigidbody.drag = 0;
		}

		Invoke ("phase3_killAllNow", 4f);
	}
	
	void phase3_killAllNow(){
		c_unempty_tutor un = rotator.GetComponent<c_unempty_tutor> ();
		
		for (int i = 0; i<un.baken.Length; i++){
			// DestroyImmediate removes these, and the rotator, before enable assigns a new rotator
			// within this same call.
			DestroyImmediate(un.baken[i]);
		}

		DestroyImmediate (rotator);

		enable ();
	}
	
	// Update is called once per frame
	void Update () {

	}
}
