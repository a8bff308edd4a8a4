/*
 * Grows a ray from scale 0.2 to 1.2 over one dTimer1 unit and keeps it aimed at (0, 390). When its
 * c_move path ends, it adds one to alienMomsHelth, up to maxHP, and removes itself.
 */
using UnityEngine;

public class c_healing_ray : MonoBehaviour 
{
	private float growTimer;
	
	void Start () 
	{
	}
	
	void Update () 
	{	
		if (growTimer > 1)
		{
			growTimer = 1;
			transform.localScale = new Vector3(0.2f + growTimer, 0.2f + growTimer, 1);
		}
		if (growTimer < 1)
		{
			growTimer += c_mouse_orbit.dTimer1;
			transform.localScale = new Vector3(0.2f + growTimer, 0.2f + growTimer, 1);
		}
			
		Quaternion tempQ = new Quaternion(); 
		
		tempQ.SetFromToRotation (new Vector3(0, 390, 0) - transform.localPosition, Vector3.up);
		
		transform.localRotation = tempQ;
		// SetFromToRotation turns the target direction onto up, which is the reverse of pointing
		// at it, so the z angle is negated.
		transform.localEulerAngles = new Vector3(0, 0, -transform.localEulerAngles.z);
		
		if (GetComponent<c_move>().endOfPath)
		{
			if (c_game.alienMomsHelth < create_alien_game.maxHP)
			{
				c_game.alienMomsHelth++;
			}	
			DestroyImmediate(gameObject);
		}
	}
}
