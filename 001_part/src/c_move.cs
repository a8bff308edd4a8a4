/*
 * Moves an object in a straight line toward destinationPoint at speed units per second. It
 * restarts whenever the destination changes and snaps exactly onto it on arrival. endOfPath tells
 * callers the move is done, and an object named "ninge" adds one to load.coast_bar when it
 * arrives.
 */
using UnityEngine;

public class c_move : MonoBehaviour {
	
	Vector3 distance;
	public Vector3 destinationPoint;
	
	
	public bool endOfPath = false;
	Vector3 oldDestanitionPoint;
	float distancePassed;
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
			// z becomes the travel time and x, y the velocity. For example, 200 units at speed 100
			// gives z = 2 and x = 100 per second. The vector aims at a point 0.7 below the target.
			distance.z = Mathf.Sqrt(distance.x * distance.x + distance.y * distance.y);
			distance.z = distance.z / speed;
			distance.x = distance.x / distance.z;
			distance.y = distance.y / distance.z;
			oldDestanitionPoint = destinationPoint;
			distancePassed = 0;
			endOfPath = false;
			}
			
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
			transform.localPosition = new Vector3 (destinationPoint.x, destinationPoint.y, transform.localPosition.z);
			if (name == "ninge") load.coast_bar ++;
			endOfPath = true;
		}
		
		
		
		
		}
		
	}
}
