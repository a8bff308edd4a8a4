/*
 * Runs a submarine that opens its hatch, fires its rockets and dives again, all driven by
 * timeAngle. From -1 to 100 the top opens. Crossing 100 fires the first rocket, 250 waits after
 * the last one, and the fall from 400 to 300 closes the top. Reaching 300 hands over to the updown
 * animation. Later rockets come from the rocketTime countdown that rocketLaunch arms. If the alien
 * game object goes inactive, the sequence is cut short.
 */
using UnityEngine;

public class c_rocksub : MonoBehaviour {
	float timeAngle = -1.0f, reverser = 1.0f, rocketTime, closeVamp;
	public GameObject body, top, rocket, updown;
	int rocketCount = 5;
	public complex_anim updownAnim;
	
	void Start()
	{
		body.active = false;
		top.active = false;
	}
	
	void rocketLaunch()
	{
		GameObject obj = Instantiate(rocket) as GameObject;
		// Parenting to the sub first places the rocket at the sub's local spawn point. Assigning
		// transform.parent again keeps that world position.
		obj.transform.parent = transform;
		obj.transform.localPosition = new Vector3(-10,50,0.2f);
		obj.transform.localEulerAngles = Vector3.zero;
		if(c_game.obj!=null)
		{
			obj.transform.parent = c_game.obj.transform;
		}
		else
		{
			obj.transform.parent = null;
		}
		obj.GetComponent<c_subrocket>().oN = true;
		obj.constantForce.relativeForce = new Vector3(0,800,0);
		
		if(transform.localEulerAngles.z<180)
		{
			obj.GetComponent<c_subrocket>().left = true;
		}
		else
		{
			obj.GetComponent<c_subrocket>().left = false;
		}
		
		
		rocketCount--;
		// Every launch except the last arms a 1-unit timer for the next one, so the default 5
		// rockets go out about 1 unit apart.
		if(rocketCount!=0)
		{
			rocketTime = 1.0f;
		}
	}
	
	void updownFunc()
	{
		top.active = false;
		body.active = false;
		updown.active = true;
		updownAnim.reverceY = true;
		updownAnim.i = 0;
	}
	
	void Update()
	{
		if(create_alien_game.obj!=null)
		{
			if(!updown.active && !create_alien_game.obj.active)
				updownFunc();
		}
		if(closeVamp>0)
		{
			closeVamp-=c_mouse_orbit.dTimer1;
			if(closeVamp<=0)
				timeAngle = 400;
		}
		if(rocketTime>0)
		{
			rocketTime-=c_mouse_orbit.dTimer1;
			if(rocketTime<=0)
			{
				rocketLaunch();
			}
		}
		if(!updown.active && !body.active)
		{
			if(timeAngle<0)
			{
				body.active = true;
				top.active = true;
				timeAngle = 0;
			}
		}
		if(create_alien_game.obj!=null)
		{
			// This is the early shutdown. Between 100 and 250 it stops further rockets. While the
			// hatch is opening it reverses the hatch. Before opening, it dives at once.
			if(!create_alien_game.obj.active && !updownAnim.reverceY && rocketCount>0)
			{
				if(timeAngle>=100 && timeAngle<250)
				{
					rocketCount = 0;
				}
				else if(timeAngle>=0)
				{
					reverser = -1;
				}
				else
				{
					updownFunc();
				}
			}
		}
		// With the rockets spent, timeAngle is parked at 250, and closeVamp waits 1 unit before
		// closing starts from 400.
		if(rocketCount == 0 && !updownAnim.reverceY && timeAngle<250)
		{
			CancelInvoke();
			timeAngle = 250;
			closeVamp = 1.0f;
		}
		
		if(timeAngle>-1 && timeAngle<100)
		{
			// At 200 per unit, opening from 0 to 100 takes half a unit.
			timeAngle+=c_mouse_orbit.dTimer1*200*reverser;
			// Reversing below -1 jumps to exactly 300, handing over to the dive below.
			if(timeAngle<-1)
			{
				timeAngle = 300;
			}
			top.transform.localEulerAngles = -new Vector3(0,0,timeAngle);
		}
		if(timeAngle>100 && timeAngle<200)
		{
			rocketLaunch();
			timeAngle = 200;
		}
		if(timeAngle>300)
		{
			print("close");
			timeAngle-=c_mouse_orbit.dTimer1*200;
			if(timeAngle<300)
			{
				timeAngle = 300;
			}
			// The top's angle runs from 100 back to 0 as timeAngle falls from 400 to 300.
			top.transform.localEulerAngles = -new Vector3(0,0,timeAngle-300);
		}
		
		if(timeAngle == 300 && !updownAnim.reverceY)
		{
			updownFunc();
		}
		// reverceY marks the dive. The sub is removed when updown ends or when its frame index
		// reaches 3.
		if(updownAnim.reverceY && !updown.active )
		{
			DestroyImmediate(gameObject);
		}
		if(updownAnim.reverceY && updownAnim.i==3 )
		{
			DestroyImmediate(gameObject);
		}
	}
}
