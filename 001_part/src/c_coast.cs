using UnityEngine;

public class c_coast : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter (Collider other)
	{
	}
	
	// Update is called once per frame
	void Update () {
	
		if (load.devMenu)
		{
			// Clicking this coast while no bulldozer exists empties the coast bar and spawns one;
			// only in dev menu mode.
			if (c_mouse_orbit.onceDownObjName == name && c_game.buldozer == false)
			{
				load.coast_bar = 0;
				GameObject buldozer = Instantiate (Resources.Load ("Prefabs/buldozer")) as GameObject;
				buldozer.transform.parent = c_game.obj.transform;
				c_game.buldozer = true;
			}
		}
		
	}
}
