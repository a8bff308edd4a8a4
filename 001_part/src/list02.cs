/*
 * Scripted tutorial: three aliens drop, a ship appears and the finger guides a rocket launch,
 * repeating once the ship leaves. phase0 spawns the aliens and schedules phase1. Update then moves
 * phase up one step each time fingerMove reports endOfPath, giving the finger a new destination
 * and spawning the ship or firing the rocket. When the ship passes x -170, destroyLayer is cleared
 * and phase0 runs again.
 */
using UnityEngine;

public class list02 : MonoBehaviour {

	public c_move fingerMove;

	public Transform destroyLayer;

	private int phase ;

	public GameObject alien;

	public GameObject shipPrefab;

	private GameObject ship;

	AudioSource rocketLaunch;

	void Awake()
	{
		rocketLaunch = gameObject.AddComponent<AudioSource>();
		rocketLaunch.clip=(AudioClip)Resources.Load("Sound/rocket_launch");
		rocketLaunch.playOnAwake=false;
		rocketLaunch.volume = 0.5f;
		rocketLaunch.ignoreListenerVolume = true;
		
		shipMove = gameObject.AddComponent<AudioSource>();
		shipMove.clip=(AudioClip)Resources.Load("Sound/ship_ship");
		shipMove.playOnAwake=false;
		shipMove.loop = true;
		shipMove.volume = 0.2f;
		shipMove.ignoreListenerVolume = true;
	}
	
	AudioSource shipMove;
	AudioSource alienNaym;

	// Use this for initialization
	void Start () {

		c_finger_tap.down = true;
		Invoke ("phase0", 1f);
	}


	void OnDestroy(){
		create_baken.bakenBlock = false;
	}

	void phase0(){
		fingerMove.gameObject.SetActiveRecursively (true);
		GameObject aln = Instantiate (alien) as GameObject;
		aln.transform.parent = destroyLayer;
		aln.transform.localPosition = new Vector3 (0, 0, -1);
		// X force falls in [-25, 25] and Y in [-110, -90]; Random.value 0.5 gives (0, -100, 0).
		aln.constantForce.force = new Vector3( Random.value * 50 - 25, - 90 - Random.value*20, 0);
		aln.name = "alien";
		
		aln = Instantiate (alien) as GameObject;
		aln.transform.parent = destroyLayer;
		aln.transform.localPosition = new Vector3 (0, 0, -1);
		aln.constantForce.force = new Vector3( Random.value * 50 - 25, - 90 - Random.value*20, 0);
		aln.name = "alien";
		
		aln = Instantiate (alien) as GameObject;
		aln.transform.parent = destroyLayer;
		aln.transform.localPosition = new Vector3 (0, 0, -1);
		aln.constantForce.force = new Vector3( Random.value * 50 - 25, - 90 - Random.value*20, 0);
		aln.name = "alien";

		Invoke ("phase1", 0.5f);
	}
	 
	void phase1 () {
		fingerMove.destinationPoint = new Vector3 (220, -330, 0);
		fingerMove.endOfPath = false;
		phase = 1;

		}


	void phaseX(){
		fingerMove.destinationPoint = new Vector3 (-100, -300, 0);
	}
		
	void Update () {

		// Stops the looping ship sound once the ship has been destroyed.
		if (ship == null && shipMove.isPlaying){
			shipMove.Stop();
		}

		if (ship != null) {
		
			if (ship.transform.localPosition.x<-170){
				Transform[] go1 = destroyLayer.GetComponentsInChildren<Transform>();
				// Index 0 is destroyLayer's own Transform, so starting at 1 removes only its
				// children, the ship included.
				for (int i = 1; i<go1.Length; i++){
					Destroy (go1[i].gameObject);
				}
			
				c_finger_tap.down = true;
				create_baken_tutorial.onceTutor = true;
			
				fingerMove.speed =200;
				phase0();
				// Set after phase0 so Update stays idle until the scheduled phase1 sets phase to
				// 1.
				phase=0;
			}
		
		}

		if (fingerMove.endOfPath) {

			if (phase == 1|| phase==3){
				c_finger_tap.down = false;
			}

			// Phases are checked from high to low, so a block that raises phase cannot let the
			// next block also run in the same frame.
			if (phase==4){
				
				
				
				
				c_finger_tap.tap = true;
				
				c_rocket cr = ship.GetComponentInChildren<c_rocket>();
				cr.oN=true;
				GameObject go = cr.gameObject;
				if (c_store.sStore.sound)
				rocketLaunch.Play();

				// Reparenting frees the rocket from the ship and puts it under destroyLayer, so
				// the restart clears it too.
				go.transform.parent = destroyLayer;
				go.transform.localScale = Vector3.one;
				go.transform.localEulerAngles *= -1;

				cr.gameObject.constantForce.relativeForce = new Vector3(0, 100, 0);
				// No block handles phase 5; it holds here until the ship crosses x -170.
				phase = 5;
				Invoke("phaseX", 0.5f);

			
			} 

			if (phase==3) {
				
				phase = 4;
				
				
				fingerMove.destinationPoint = new Vector3(20, -130, 0);
				
				
			}

			if (phase==2) {
				
				phase = 3;
				fingerMove.speed = 100;
				fingerMove.destinationPoint = new Vector3(70, -156, 0);
				
				
				c_finger_tap.down=true;
			}
			
			if (phase==1){
				
				phase = 2;
				
				fingerMove.destinationPoint = new Vector3(80,-330,0);
				ship = Instantiate(shipPrefab) as GameObject;
				if (c_store.sStore.sound)
				shipMove.Play();
				ship.transform.parent = destroyLayer;
				ship.transform.localPosition = new Vector3(214,-160,-2);
			}
		}


	}
}
