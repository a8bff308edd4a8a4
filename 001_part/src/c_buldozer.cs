/*
 * Drives a bulldozer leftward along the shore. It destroys aliens it reaches and leaves dead-alien
 * prefabs in their place, and the first kill starts a blinking fire. While the fire burns, it
 * shrinks the coast slime bar toward the bulldozer and moves the bar's needle along a parabola.
 * Past the left edge it clears c_game.buldozer, resets the finished-alien count and destroys
 * itself.
 */
using UnityEngine;

public class c_buldozer : MonoBehaviour {

	public GameObject fire;
	float scale;
	public bool fireStart = false;
	

	
	float fireTimer = 1;
	// Use this for initialization
	void Start () {
	
		audio.volume = 0.25f;
		audio.Play ();
		
		fire.active = false;
		// Scales screen units to the world. With c_mouse_orbit.worldCoord.x at -384 the scale is
		// 1, and at -192 it is 2.
		scale = 384 / -c_mouse_orbit.worldCoord.x;
		c_game.buldozer = true;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Walks backward so that RemoveAt leaves the indices still to be visited unchanged, and
		// the break allows at most one kill per frame.
		for (int i = c_alien.ningePos.Count-1; i >= 0; i --)
		{

			if (c_alien.ningePos[i] != null)
			{
				if (c_alien.ningePos[i].localPosition.x > transform.localPosition.x - 100)
				{
					GameObject deadAlien = Instantiate (Resources.Load ("Prefabs/aliendead"), 
														c_alien.ningePos[i].localPosition, 
														Quaternion.identity) as GameObject;
		
			
					if (c_game.obj != null)
					{
						deadAlien.transform.parent = c_game.obj.transform;
					}
					
					Destroy (c_alien.ningePos[i].gameObject);
					c_alien.ningePos.RemoveAt (i);
					if (fireStart == false)
					{
						fireStart = true;
						fire.active = true;
					}
					break;
				}
			}
		}
	if (create_alien_game.obj.active == false)
	{
		fireStart = false;
		fire.active = false;
	}
	
	
		// fireTimer counts down. Each time it drops below zero it is reset to between 0.3 and 0.9
		// and the fire is toggled, so the flame blinks at random intervals.
		if (fireStart && fireTimer > 0)
		{
			fireTimer = fireTimer - c_mouse_orbit.dTimer1;
		
		if (fireTimer < 0)
		{
			fireTimer = Random.value * 0.6f + 0.3f;
			fire.active = ! fire.active;
		}
		}
		
		// With scale 1 and 10 finished aliens, the left side is 10*0.05*768 - 384 = 0, so the
		// slime and needle update once the bulldozer's x minus 70 falls below 0.
		if (c_alienend.alienFinishCount *0.05f *768 * scale - 384*scale > transform.localPosition.x - 70  && fireStart)
		{
			
			if (object_mass.mas["coast_slime"].transform.localScale.x > 0)
			{
			object_mass.mas["coast_bar_needle"].transform.localPosition = 
															new Vector3 ((transform.localPosition.x-80)*scale,
															c_mouse_orbit.worldCoord.y +
															Mathf.Pow ((transform.localPosition.x-80+394*scale)/38.4f - 10,2) / 10 - 30,
															object_mass.mas["coast_bar_needle"].transform.localPosition.z);
			
			object_mass.mas["coast_slime"].transform.localScale = new Vector3 (
											(transform.localPosition.x-70 - c_mouse_orbit.worldCoord.x) / 768 * scale,
											1.4f,
											1);
			object_mass.mas["coast_slime"].renderer.sharedMaterial.mainTextureScale = new Vector2 (
											(transform.localPosition.x-70 - c_mouse_orbit.worldCoord.x) / 768 * scale,
											1);
			}
			else
			{
			object_mass.mas["coast_slime"].transform.localScale = new Vector3 (0, 1.4f, 1);
			object_mass.mas["coast_slime"].renderer.sharedMaterial.mainTextureScale = new Vector2 (0, 1);
			object_mass.mas["coast_bar_needle"].transform.localPosition =   new Vector3 (-1000,
															0, object_mass.mas["coast_bar_needle"].transform.localPosition.z);
			}
															
			
		}
		
		
		
		transform.localPosition =  transform.localPosition + Vector3.right * c_mouse_orbit.dTimer1 * -70;
	
		if (transform.localPosition.x < 0 && c_girl_no.no)
		{
			GameObject girl = Instantiate (Resources.Load ("Prefabs/girl_walk")) as GameObject;
			girl.name = "girl_walk";	
			girl.transform.parent = c_game.obj.transform;
			c_girl_no.no = false;
		}
		
		if (transform.localPosition.x < c_mouse_orbit.worldCoord.x - 70)
		{
			c_game.buldozer = false;
			
			c_alienend.alienFinishCount = 0;
			DestroyImmediate (gameObject);
		}
		
		
	}
}
