/*
 * Tutorial loop: a dolphin prefab is spawned as a child at local (230, -60, -1). Once it passes x
 * -20, the finger sprite switches frame and the dolphin's tap flag is set. The finger switches
 * back 0.3 s later, and a fresh dolphin is spawned 4 s after the tap.
 */
using UnityEngine;

public class list01 : MonoBehaviour {

	public static GameObject obj;
	public GameObject finger;
	public GameObject dolpfine;
	public GameObject dolpPref;

	
	// Use this for initialization
	void Awake () {

		
		if (load.dolphine != null)
		{
			load.dolphine.ignoreListenerVolume = true;		
		}
	}
	
	
	
	// Use this for initialization
	void Start () {

		createDolphine ();
		obj = gameObject;
		
	}

	private void createDolphine(){
		dolpfine = Instantiate (dolpPref) as GameObject;
		dolpfine.transform.parent = transform;
		dolpfine.transform.localEulerAngles = Vector3.zero;
		dolpfine.transform.localPosition = new Vector3 (230, -60, -1);
	}

	float timer;
	float closeTimer;
	
	
	// Update is called once per frame
	void Update () {
		if (dolpfine != null) {
			// timer == 0 lets this fire once per dolphin. The -1 written when timer expires keeps
			// it from firing again until closeTimer resets timer to 0.
			if (dolpfine.transform.localPosition.x<-20 && timer==0){
				finger.renderer.material.mainTextureOffset = new Vector2(0,0);
				dolpfine.GetComponent<c_dolphin>().tap=true;
				timer=.3f;
				closeTimer=4;
			}
		}

		
		if (timer > 0) {
			timer-=Time.deltaTime;
			if (timer <=0 ){
				timer=-1;
				
				finger.renderer.material.mainTextureOffset = new Vector2(0,0.5f);
			}
			
		}
		
		
		if (closeTimer > 0) {
			closeTimer-=Time.deltaTime;
			if (closeTimer <=0){
				timer=0;
				closeTimer=0;
				createDolphine ();

			}
		}

	}
}
