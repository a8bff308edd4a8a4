/*
 * Spins this transform around z at a random rate each frame. Instances flagged ninge also register
 * in a shared list while alive and grow to unit scale. They turn into a dead prefab once
 * create_alien_game.obj goes inactive. Start adds and OnDestroy removes, so ningePos holds only
 * live ninge transforms.
 */
using UnityEngine;
using System.Collections.Generic;

public class c_alien : MonoBehaviour 
{
	private float angularVelocity;
	public bool timer1 = true;
	public bool randomAng = true;
	
	public static List<Transform> ningePos = new List<Transform>();
	public bool ninge;
	
	void Start () 
	{
		if (ninge)
		{
			ningePos.Add(transform);
		}
		// The spin rate is uniform in -25 to 25 degrees per time unit, so about half of them turn
		// clockwise.
		angularVelocity = Random.value*50 - 25;
		if (randomAng)
		{
			transform.localEulerAngles += Vector3.forward*Random.value*360;
		}
	}
	
	void OnDestroy ()
	{
		if (ninge)
		{
			ningePos.Remove(transform);
		}
	}
	
	void Update () 
	{	
		if (timer1)
		{
			// timer1 picks the game-wide dTimer1 step; otherwise plain Time.deltaTime is used.
			transform.localEulerAngles += Vector3.forward*c_mouse_orbit.dTimer1*angularVelocity;
		}
		else
		{
			transform.localEulerAngles += Vector3.forward*Time.deltaTime*angularVelocity;
		}
		
		if (ninge)
		{
			if (transform.localScale.x < 1)
			{
				transform.localScale += Vector3.one*c_mouse_orbit.dTimer1;
				// A large step can overshoot, so scale is snapped back to exactly one.
				if (transform.localScale.x > 1)
				{
					transform.localScale = Vector3.one;
				}
			}
			
			if (!create_alien_game.obj.active)
			{	
				var obj = Instantiate(Resources.Load("Prefabs/aliendead"), transform.localPosition, Quaternion.identity) as GameObject;
				obj.transform.parent = c_game.obj.transform;
				// DestroyImmediate runs OnDestroy at once, which takes this transform out of
				// ningePos before Update returns.
				DestroyImmediate(gameObject);
			}
		}
	}
}
