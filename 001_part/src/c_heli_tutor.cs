/*
 * Flies the object along local x at speed. The first time it passes x = 0 in its direction of
 * travel, it stops and tilts through c_smooth_rotation, waits 2 s, tilts again and flies on until
 * it is deactivated beyond x = -200.
 */
using UnityEngine;

public class c_heli_tutor : MonoBehaviour 
{
	public float speed;
	bool delay;
	float delayTimer;
	bool delayOnce = true;
	
	void Start () {
	}
	
	void OnDisable()
	{
		// Resetting here lets the stop at x = 0 happen again each time the object is re-enabled.
		delayOnce = true;
		delay = false;
		delayTimer = 0;
	}
	
	void Update ()
	{
		if (delay)
			delayTimer += Time.deltaTime;
		
		if (delayTimer > 2)
		{
			if (speed<0)
			{
				(gameObject.GetComponent("c_smooth_rotation") as c_smooth_rotation).setRot(10, 30);
			}
			else
			{
				(gameObject.GetComponent("c_smooth_rotation") as c_smooth_rotation).setRot(-10, -30);
			}
			
			delayOnce = false;
			delay = false;
		}
		
		if(!delay)
			transform.localPosition += Vector3.right * Time.deltaTime * speed;
		
		if (delayOnce && ((transform.localPosition.x > 0 && speed > 0) ||
						 (transform.localPosition.x < 0 && speed < 0)))
		{
			if (speed<0)
			{
				(gameObject.GetComponent("c_smooth_rotation") as c_smooth_rotation).setRot(-10, -50);
			}
			else
			{
				(gameObject.GetComponent("c_smooth_rotation") as c_smooth_rotation).setRot(10, 50);
			}
			
			delay = true;
		}
		
		if (transform.localPosition.x < -200)
		{
			gameObject.SetActiveRecursively(false);
		}
	}
}
