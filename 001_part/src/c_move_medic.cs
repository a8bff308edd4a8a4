/*
 * Works as the same straight-line mover as c_move. On a new destinationPoint it derives a travel
 * time and a velocity, advances each frame by c_mouse_orbit.dTimer1 or Time.deltaTime, then snaps
 * onto the target and sets endOfPath once.
 */
using UnityEngine;

public class c_move_medic : MonoBehaviour {
	
	Vector3 distance;
	public Vector3 destinationPoint;
	
	
	public bool endOfPath = false;
	Vector3 oldDestanitionPoint;
	float distancePassed;
	float oldSin;
	float Sin;
	public float speed = 100;
	public bool timer1 = true;
	
	// Use this for initialization
	void Start () {
		oldDestanitionPoint = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
		
		{
		if (oldDestanitionPoint != destinationPoint)
			{
			distance = destinationPoint - transform.localPosition - new Vector3 (0, 0.7f, 0);
			distance.z = Mathf.Sqrt(distance.x * distance.x + distance.y * distance.y);
			distance.z = distance.z / speed;
			distance.x = distance.x / distance.z;
			distance.y = distance.y / distance.z;
			oldDestanitionPoint = destinationPoint;
			distancePassed = 0;
			endOfPath = false;
			}
			
		// Runs while the accumulated time is within the travel time. The last step can overshoot
		// slightly, and the snap below corrects it.
		if (distancePassed <= distance.z)
		{
			if (timer1)
			{
				transform.localPosition =  transform.localPosition + new Vector3 (distance.x * c_mouse_orbit.dTimer1, distance.y * c_mouse_orbit.dTimer1);
				distancePassed = distancePassed + c_mouse_orbit.dTimer1;
			}
			else
			{
				transform.localPosition =  transform.localPosition + new Vector3 (distance.x * Time.deltaTime, distance.y * Time.deltaTime);
				distancePassed = distancePassed + Time.deltaTime;
			}
		}
		else
		if (endOfPath == false)
		{
			// Keeps the current z so depth order is preserved, while x and y land exactly on the
			// destination.
			transform.localPosition = new Vector3 (destinationPoint.x, destinationPoint.y, transform.localPosition.z);
			endOfPath = true;
		}
		}
		
	}
}
