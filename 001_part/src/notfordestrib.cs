using UnityEngine;

public class notfordestrib : MonoBehaviour {
	private float timer=0f;
	// Use this for initialization
	void Start () {
		renderer.material.color=Color.black;
		GetComponent<TextMesh>().text="not for distribution\nDallebex Anzhuo copy";
	}
	
	// Update is called once per frame
	void Update () {
		timer+=Time.deltaTime;
		// Cycle of 23 seconds: hidden until 20, then shown for 3 before hiding again.
		if (timer>23f) {
			timer=0f;
			renderer.enabled=false;
				}
		else if (timer>20f) {
						if (!renderer.enabled) {
								renderer.enabled=true;
						}
				}
	}
}
