/*
 * Counts a submarine spawn and parents it under the game object. When it is destroyed, it is
 * replaced by a moving-submarine prefab that copies its position, scale, rotation and animation
 * timer.
 */
using UnityEngine;

public class c_alien_sub_up : MonoBehaviour 
{
	public complex_anim animScript;
	private bool quit;
	
	void Start () 
	{
		c_alien_kill_counts.aliensWere[constants.submarine]++;

		transform.parent = c_game.obj.transform;
		renderer.material.mainTextureOffset = new Vector2(0, 0.75f);
		transform.localEulerAngles = new Vector3(0, 0, Random.value*20 - 10);
	}
	
	void OnDestroy ()
	{
		// OnDestroy also runs during application shutdown; quit skips spawning a replacement then.
		if (!quit)
		{
			var sam = Instantiate(Resources.Load ("Prefabs/alien_submarine/alien_submarine_move")) as GameObject;
			
			if (c_game.obj != null)
			{
				sam.transform.parent = c_game.obj.transform;
			}
			
			sam.transform.localPosition = transform.localPosition;
			sam.transform.localScale = transform.localScale;
			sam.transform.localRotation = transform.localRotation;
			sam.GetComponent<simple_anim>().timer1 = animScript.timer1;
	        // Appending the instance id keeps each submarine's name distinct.
	        sam.name = "aSub" + sam.GetInstanceID();
			Destroy(gameObject);
		}
	}
	
	void OnApplicationQuit ()
	{
		quit = true;
	}
	
	void Update () 
	{
	}
}
