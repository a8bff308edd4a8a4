/*
 * Moves its object toward the static destinationPoint by a fixed step per frame. It publishes
 * itself through static fields, so other code can set the target and read endOfPath without
 * holding a reference.
 */
using UnityEngine;

public class c_move_baken_chain : MonoBehaviour {
	
	Vector3 distance;
	public static Vector3 emptyStartPos;
	public static GameObject empty;
	
	
	public static Vector3 destinationPoint;
	
	
	public static bool endOfPath = false;
	Vector3 oldDestanitionPoint;
	public static Transform fingerTrans;
	
	float distancePassed;
	
	// Use this for initialization
	void Start () {
		fingerTrans = transform;
		destinationPoint = transform.localPosition; 
		oldDestanitionPoint = transform.localPosition;
		emptyStartPos = transform.localPosition;
		empty = gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (oldDestanitionPoint != destinationPoint)
			{
			distance = destinationPoint - transform.localPosition - new Vector3 (0, 0.7f, 0);
			distance.z = Mathf.Sqrt(distance.x * distance.x + distance.y * distance.y);
			// Here z counts frames rather than seconds. For example, 100 units gives z = 5 and a
			// step of 20 units per frame, with no time scaling.
			distance.z = distance.z / 20; //speed
			distance.x = distance.x / distance.z;
			distance.y = distance.y / distance.z;
			oldDestanitionPoint = destinationPoint;
			distancePassed = 0;
			endOfPath = false;
			}
			distancePassed = distancePassed + 1;
		if (distancePassed < distance.z)
		{
			transform.localPosition =  transform.localPosition + new Vector3 (distance.x, distance.y);
		}
		else
		{
			endOfPath = true;
		}
	}
}
