/*
 * Fishing-boat tutorial that alternates two rounds, toggling alien each time the boat passes x
 * -200. The boat sails in from x 190 and stops left of 0; the normal smoker animates and the rod
 * appears. In the plain round the finger taps the rod. In the alien round the abnormal smoker
 * raises an alien that the finger removes for a "50" label. Once neither smoker is active, the
 * boat leaves at speed -300 and reset prepares the next round.
 */
using UnityEngine;

public class list09 : MonoBehaviour {

	public GameObject boat;
	public c_linear_move boatMove;
	public GameObject smokerNormal;
	public simple_anim smokerNormalAnim;
	public GameObject smokerAbnormal;
	public simple_anim smokerAbnormalAnim;
	public GameObject poorAlien;
	public GameObject alienD;
	public GameObject rod;
	public GameObject rodDrop;

	public GameObject finger;
	
	public c_move fingerMove;

	public AudioSource boatSound;

	private bool alien;

	
	void Awake()
	{
		audio.ignoreListenerVolume = true;
		boatSound.ignoreListenerVolume = true;
	}
	
	// Use this for initialization
	void Start () {
		boat.SetActiveRecursively (false);
		boatSound.Stop ();
		finger.active = false;
		Invoke ("shipArrived", 1f);
	}

	void shipArrived(){
		boat.active = true;
		if (c_store.sStore.sound)
			boatSound.Play ();
	}

	void fingerActive(){
		finger.active = true;
	}

	void abnormalSmoker(){
		rod.active = false;
		smokerNormal.active = false;
		smokerAbnormal.active = true;
		smokerNormalAnim.i = 3f;
		smokerNormalAnim.onceHide = true;
		smokerNormalAnim.reverce = true;
		poorAlien.active = true;
		Invoke ("fingerActive", 1f);
	}

	void reset(){

		finger.transform.localPosition = new Vector3 (-150, -250, -3);
		// alien is toggled before reset, so this picks the tap point for the round about to start;
		// Update matches on these x values, 50 or 0.
		if (alien)
		fingerMove.destinationPoint = new Vector3 (50, -120);
		else
		fingerMove.destinationPoint = new Vector3 (0, -130);
		boat.transform.localPosition = new Vector3 (190, -150, -1);
		boatMove.speed = -100;
		smokerNormalAnim.i = 0;
		smokerNormalAnim.onceHide = false;
		smokerNormalAnim.reverce = false;

		oneMoreBool = false;

		smokerAbnormalAnim.i = 0;
		smokerAbnormal.renderer.material.mainTextureOffset = Vector2.zero;
		Invoke ("shipArrived", 1f);
	}

	private bool oneMoreBool;

	// Update is called once per frame
	void Update () {

		Vector3 vec = boat.transform.localPosition;
		// The finger stays active while the boat departs, so this does not stop the boat again on
		// its way out.
		if ((vec.x < 0) && !finger.active && boat.active){
			boatMove.speed = 0;
			if (!smokerAbnormal.active)
			smokerNormal.active = true;
		}

		// The !rod.active check limits this to the first frame at which i reaches 4.
		if (smokerNormalAnim.i == 4 && !rod.active) {
			rod.active = true;
			if (alien)
				Invoke ("abnormalSmoker",1f);
			else 
				Invoke ("fingerActive",1f);
		}
		// oneMoreBool latches once the abnormal animation reaches 3 and is cleared only in reset.
		if (smokerAbnormalAnim.i ==3 && !oneMoreBool){
			oneMoreBool = true;
		}

		if (poorAlien.active){
			
			if (!oneMoreBool){
				// The alien rises with the animation; for example, i 1.5 gives 24.8 + 21.65 * 0.5
				// = 35.625.
				poorAlien.transform.localPosition = new Vector3(poorAlien.transform.localPosition.x, 
				                                                Mathf.Lerp (24.8f, 46.45f , smokerAbnormalAnim.i/3),
				                                                poorAlien.transform.localPosition.z);

			} else {
				// After the latch the alien bobs 3 units either side of 46.45.
				poorAlien.transform.localPosition = new Vector3(poorAlien.transform.localPosition.x, 
				                                                46.45f + Mathf.Sin(Time.time*2)*3,
				                                                poorAlien.transform.localPosition.z);
			}
		}

		if (smokerAbnormalAnim.i ==3 && !oneMoreBool){
			oneMoreBool = true;
			
		}

		if (alien) {
			Vector3 vc = finger.transform.localPosition;
			// Matches the destination x set in reset; hiding poorAlien inside the block makes it
			// fire once.
			if (vc.x == 50 && poorAlien.active) {
				GameObject prf = Instantiate (alienD) as GameObject;
				prf.transform.parent = transform;
				prf.transform.position = poorAlien.transform.position;
				prf.GetComponent<complex_anim> ().timer1 = false;

				prf = Instantiate (Resources.Load ("Prefabs/score_label_tutorial")) as GameObject;
				prf.transform.parent = transform;
				prf.transform.localPosition = poorAlien.transform.localPosition + Vector3.back*3;
				prf.GetComponent<c_number_label_tutorial> ().text = "50";

				poorAlien.active=false;
				
				smokerNormal.active = true;
				smokerAbnormal.active = false;
				c_finger_tap.tap = true;
				if (c_store.sStore.sound)
					audio.Play ();
				
			}
		}else{
			Vector3 vc = finger.transform.localPosition;
			// Same pattern for the rod round; hiding the rod ends it.
			if (vc.x == 0 && rod.active) {
				GameObject prf = Instantiate (rodDrop) as GameObject;
				prf.transform.parent = transform;
				prf.transform.position = rod.transform.position + new Vector3(20,10,-1);
				prf.GetComponent<complex_anim> ().timer1 = false;
				
				
				smokerNormalAnim.i = 3f;
				smokerNormalAnim.onceHide = true;
				smokerNormalAnim.reverce = true;
				rod.active = false;
				c_finger_tap.tap = true;
			}
		}

		// Departure requires the boat to be stopped, so it starts once per round.
		if (!smokerNormal.active && boatMove.speed == 0 && !smokerAbnormal.active) {
			boatMove.speed = -300;
			fingerMove.destinationPoint = new Vector3 (100, -200);
		}

		if (boat.transform.localPosition.x < -200) {
			alien = !alien;
			// reset moves the boat back to x 190, so this does not fire again on the next frame.
			boat.active = false;
			finger.active = false;
			reset ();
		}
	}
}
