/*
 * Plate tutorial loop. ph0 hides the plate and finger and shows the plate 1 s later. Update
 * catches the plate passing x 150, hides it, and 0.5 s later phase2CarefreeFlight reverses it
 * back. The finger appears 0.8 s after that and taps 1.5 s later, breaking the plate. The finger
 * then moves off, and ph5Reload restarts at ph0.
 */
using UnityEngine;

public class list08 : MonoBehaviour {

	public GameObject plate;
	public GameObject destroyPlate;

	public GameObject finger;

	public AudioSource rideSound;

	void Awake()
	{
		audio.ignoreListenerVolume = true;
		audio.mute = false;

		rideSound.ignoreListenerVolume = true;
		rideSound.mute = false;
	}
	
	// Use this for initialization
	void Start () {
		ph0 ();
	}

	void ph0(){
		rideSound.Stop ();
		plate.active = false;
		finger.active = false;

		Invoke ("phase1IWantToBelive", 1f);
	}

	void phase1IWantToBelive(){
		plate.active = true;
		if (c_store.sStore.sound)
			rideSound.Play ();
	}

	void phase2CarefreeFlight(){
		plate.active = true;
		if (c_store.sStore.sound)
			rideSound.Play ();
		plate.GetComponent<c_linear_move>().speed *= -1;
		Invoke ("Ph3PunishingFinger", 0.8f);
	}

	void Ph3PunishingFinger(){
		finger.active = true;
		Invoke ("Ph4WhoBrokeMyPlate", 1.5f);
	}

	void Ph4WhoBrokeMyPlate(){

		c_finger_tap.tap = true;

		GameObject prf = Instantiate (Resources.Load ("Prefabs/score_label_tutorial"), transform.localPosition, Quaternion.identity) as GameObject;
		prf.transform.parent = transform;
		prf.transform.localPosition = plate.transform.localPosition + Vector3.back*3;


		prf = Instantiate (destroyPlate) as GameObject;
		prf.transform.parent = transform;
		prf.GetComponent<complex_anim> ().timer1 = false;
		prf.transform.localPosition = plate.transform.localPosition;
		plate.transform.localPosition = new Vector3 (-150, -20, -1);
		// This second sign flip undoes the one in phase2CarefreeFlight, so the next pass starts
		// from x -150 in the original direction.
		plate.GetComponent<c_linear_move>().speed *= -1;
		plate.active = false;
		if (c_store.sStore.sound)
			rideSound.Stop ();
		if (c_store.sStore.sound)
			audio.Play();
		Invoke ("ph4_5", 1f);
	}

	void ph4_5(){
		
		finger.GetComponent<c_move> ().destinationPoint = new Vector3 (200, -150, 0);

		Invoke ("ph5Reload", 1.5f);
		
	}

	void ph5Reload(){
		finger.transform.localPosition = new Vector3 (-150, -200, -2);
		finger.GetComponent<c_move> ().destinationPoint = new Vector3 (0, -20, 0);

		ph0 ();
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 vec = plate.transform.localPosition;
		// The plate.active guard stops Invoke from being queued on every frame after the crossing.
		if (vec.x>150 && plate.active) {
			plate.active = false;
			// Clamping x to 150 keeps the x > 150 test false once the plate reappears moving back,
			// so phase2CarefreeFlight is invoked only once per pass.
			plate.transform.localPosition = new Vector3(150, plate.transform.localPosition.y, plate.transform.localPosition.z);
			Invoke ("phase2CarefreeFlight", 0.5f);
		}
	}
}
