/*
 * Flies a helicopter sideways across the view and drops its rockets one per click. When it crosses
 * x = 0 in its direction of travel, it tilts and hovers for 2 time units, and this happens only
 * once. Movement and the hover clock both run on c_mouse_orbit.dTimer1, and c_rocket steers the
 * rockets it frees.
 */
using UnityEngine;

public class c_helicopter : MonoBehaviour {
	public float speed;
	bool delay;
	float delayTimer;
	public int rocketQuantity = 2;
	bool once = true, delayOnce = true;
	
	void Start()
	{
	}
	
	void Update ()
	{
		int i;
		if(delay)
			delayTimer+=c_mouse_orbit.dTimer1;
		// Once the hover passes 2 units, the helicopter tilts back, and clearing delay lets
		// movement resume. Clearing delayOnce stops the centre check from starting another hover.
		if(delayTimer>2)
		{
			if(speed<0)
				gameObject.GetComponent<c_smooth_rotation>().setRot(10,30);
			else
				gameObject.GetComponent<c_smooth_rotation>().setRot(-10,-30);
			delayOnce = false;
			delay = false;
		}
		if( c_mouse_orbit.onceDownObjName == name && once && create_alien_game.obj.active )
		{
			Transform[] transforms = GetComponentsInChildren<Transform>();
			for(i=0;i<transforms.Length;i++)
			{
				// Rockets are taken highest number first: with rocketQuantity 2, the first click
				// frees rocket2 and the next frees rocket1.
				if(transforms[i].name == "rocket"+rocketQuantity)
				{
					transforms[i].parent = c_game.obj.transform;
					
					if(transforms[i].localScale.y>0)
					{
						transforms[i].localEulerAngles*=-1;
						transforms[i].gameObject.GetComponent<c_rocket>().left = true;
					}
					transforms[i].localScale = Vector3.one;
					transforms[i].gameObject.GetComponent<c_rocket>().oN = true;
					transforms[i].gameObject.constantForce.relativeForce = new Vector3(0,200,0);
					break;
				}
			}
			once = false;
			rocketQuantity--;
		}
		// Firing is re-armed only on mouse release and only while rockets remain, so each click
		// fires at most one rocket.
		if(c_mouse_orbit.isMouseButtonUp && rocketQuantity>0)
		{
			once = true;
		}
		if(!delay)
			transform.localPosition+=Vector3.right*c_mouse_orbit.dTimer1*speed;
		if(delayOnce)
		{
			if((transform.localPosition.x>0 && speed>0)||(transform.localPosition.x<0 && speed<0))
			{
				if(speed<0)
					gameObject.GetComponent<c_smooth_rotation>().setRot(-10,-50);
				else
					gameObject.GetComponent<c_smooth_rotation>().setRot(10,50);
				delay = true;
			}
		}
		if((transform.localPosition.x>500||transform.localPosition.x<-500))
		{
			DestroyImmediate(gameObject);
		}
	}
}
