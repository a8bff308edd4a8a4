/*
 * Bounces the object between two random turn points along local x. When it passes one, it is set
 * 20 units back inside, its velocity is cleared and its rotation flipped. A new opposite turn
 * point is drawn, and the force turns the other way, 1100 to 1600 sideways and 250 to 340 down.
 */
using UnityEngine;

public class c_zigzag_tutorial : MonoBehaviour
{
	float randLeftSide = -300;
	float randRightSide = 300;
	void Start ()
	{	
		// Turn points lie up to 100 units beyond a quarter of worldCoord.x on each side.
		randLeftSide = -Random.value*100 + c_mouse_orbit.worldCoord.x/4;
		randRightSide = Random.value*100 - c_mouse_orbit.worldCoord.x/4;
	}
	
	void Update ()
	{
	
		if (transform.localPosition.x < randLeftSide || transform.localPosition.x > randRightSide)
		{
			Vector3 tempPosVec = transform.localPosition;
			
			if (tempPosVec.x < randLeftSide)
			{
				tempPosVec.x = randLeftSide + 20;
	
				
				// Only the far side is redrawn; the side just hit keeps its value.
				randRightSide = Random.value*100 - c_mouse_orbit.worldCoord.x/4;
				constantForce.force = new Vector3(Random.value*500+1100, -(Random.value*90+250), 0);
			}
		
			if (tempPosVec.x > randRightSide)
			{
				tempPosVec.x = randRightSide - 20;

				
				randLeftSide = -Random.value*100 + c_mouse_orbit.worldCoord.x/4;
				constantForce.force = new Vector3(-(Random.value*500+1100), -(Random.value*90+250), 0);
			}
			transform.localPosition = tempPosVec;
			rigidbody.velocity = Vector3.zero;
			transform.localEulerAngles *= -1;
		}
	}
}
