/*
 * Rotates an object about z by distAngle degrees from the angle it had when the target last
 * changed, at speed degrees per second, and then clamps onto the final angle. For example, 90 at
 * speed 45 takes two seconds.
 */
using UnityEngine;

public class c_smooth_rotation : MonoBehaviour {
	
	public float speed;
	public float distAngle;
	float oldAngle;
	float oldDist;
	public float timer = 0;
	public bool timer1 = true;
	
	
	// Use this for initialization
	void Start () {
		oldAngle = transform.localEulerAngles.z;
		
	}
	
	/// <summary>
	/// New values take effect on the next Update, which restarts the turn from the current angle.
	/// </summary>
	public void setRot (float setDist, float setSpeed)
	{
		distAngle = setDist;
		speed = setSpeed;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if (distAngle != oldDist)
		{
			timer = 0;
			oldAngle = transform.localEulerAngles.z;
			oldDist = distAngle;
		}
		
		if (Mathf.Abs (timer) <= Mathf.Abs (distAngle))
		{
			transform.localEulerAngles = Vector3.forward * oldAngle + Vector3.forward * timer;
			
			if (timer1 )
			{
				timer = timer + speed * c_mouse_orbit.dTimer1;
			}
			else
			{
				timer = timer + speed * Time.deltaTime;
			}
		}
		
		if (Mathf.Abs (timer) > Mathf.Abs (distAngle))
		{
			transform.localEulerAngles = Vector3.forward * oldAngle + Vector3.forward * distAngle;
			timer = distAngle;
		}
		
		
		
		
	}
}
