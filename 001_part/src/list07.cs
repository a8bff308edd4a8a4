/*
 * Boat-and-shark tutorial driven mostly from Update. The boat stops when it passes x ±170. When
 * the shark script reaches frame 17, the boat is hidden, mirrored and relaunched rightward from x
 * -50, and the finger appears a second later. When the finger reaches its path end while the shark
 * is active, the shark is replaced by a death animation and a "100" label. The finger then leaves,
 * and fingerEnd restores the boat and shark values for the next loop.
 */
using UnityEngine;

public class list07 : MonoBehaviour {

	public GameObject kater;
	public c_linear_move katerMove;

	public GameObject finger;
	public c_move fingerMove;

	public GameObject shark;
	public c_kater_shark_tutorial sharkScript;

	public GameObject katerSharkD;
	public AudioSource katerSound;
	public AudioSource help;
	
	void Awake()
	{
		audio.ignoreListenerVolume = true;
		katerSound.ignoreListenerVolume = true;
		help.ignoreListenerVolume = true;
	}
	
	// Use this for initialization
	void Start () {
		
		if (c_store.sStore.sound){
			katerSound.Stop ();
			help.Stop ();
		}
		finger.active = false;
		kater.SetActiveRecursively (false);

		Invoke ("katerStart" , 1f);
	}

	void katerStart(){
		
		kater.SetActiveRecursively (true);
		if (c_store.sStore.sound){
		katerSound.Play();
		help.Play ();
		}
	}

	void fingerStart() {
		finger.active = true;
	}

	void fingerRun(){
		fingerMove.destinationPoint = new Vector3 (200, -200);
		Invoke ("fingerEnd", 1f);
	}

	void fingerEnd() {
		finger.active = false;
		finger.transform.localPosition = new Vector3 (-150, -200, -3);
		fingerMove.destinationPoint = new Vector3 (0, -100);

		kater.SetActiveRecursively (false);
		kater.transform.localPosition = new Vector3 (50, -100, -1);
		kater.transform.localScale = new Vector3 (1, 1, 1);
		katerMove.speed = -200;
		// Resets the shark script's counters so it starts again from frame 0 with biteCount 2.
		sharkScript.timer = 0;
		sharkScript.currentFrame = 0;
		sharkScript.reverser = 1;
		sharkScript.biteCount = 2;
		shark.renderer.material.mainTextureOffset = new Vector2(0,1f/1.2f);
		Invoke ("katerStart", 0.5f);

	}

	// Update is called once per frame
	void Update () {

		Vector3 vec = kater.transform.localPosition;
		// Speed is zeroed once the boat passes either bound; the speed != 0 test skips the write
		// when it is already stopped.
		if ((vec.x<-170 && katerMove.speed!=0) ||
		    (kater.transform.localPosition.x>170 && katerMove.speed !=0)){
			katerMove.speed = 0;
		}

		// The kater.active guard makes this run once: the boat is hidden here, so the check fails
		// until katerStart shows it again.
		if (sharkScript.currentFrame == 17 && kater.active) {
			kater.SetActiveRecursively (false);
			if (c_store.sStore.sound){
			katerSound.Stop ();
			help.Stop ();
			}
			sharkScript.currentFrame = 0;

			katerMove.speed = 200;
			kater.transform.localPosition = new Vector3 (-50, -100, -1);
			kater.transform.localScale = new Vector3 (-1, 1, 1);

			Invoke ("katerStart", 1f);
			Invoke ("fingerStart", 2f);

		}

		// Hiding the shark inside this block keeps the kill from repeating on later frames.
		if (fingerMove.endOfPath && shark.active) {

			c_finger_tap.tap = true;
			shark.active=false;
			if (c_store.sStore.sound)
				audio.Play ();

			GameObject prf = Instantiate (katerSharkD) as GameObject;
			if (c_store.sStore.sound)
				help.Stop ();
			prf.transform.parent = transform;
			prf.transform.position = shark.transform.position;
			// Copies the shark's world scale onto the death animation so it matches the shark's
			// size and facing.
			prf.transform.localScale = shark.transform.lossyScale;
			prf.GetComponent<complex_anim>().timer1 = false;

			prf = Instantiate (Resources.Load ("Prefabs/score_label_tutorial")) as GameObject;
			prf.transform.parent = transform;
			prf.transform.position = shark.transform.position + Vector3.back*3;
			prf.GetComponent<c_number_label_tutorial> ().text = "100";

			Invoke ("fingerRun", 0.5f);
		}
	}
}
