/*
 * Bobs the skater on a sine wave of height 40 with a period of π s, and redraws the rope from this
 * object to the skater with both ends 22 units higher.
 */
using UnityEngine;

public class c_karet_tutor : MonoBehaviour {
	
	public Transform skater;
	public LineRenderer rope;
	void Start ()
	{
	
	}
	
	void Update ()
	{
		skater.localPosition = new Vector3(skater.localPosition.x, Mathf.Sin(Time.time*2)*40, skater.localPosition.z);
		rope.SetPosition(1, skater.position + new Vector3(0, 22, 0));
		rope.SetPosition(0, transform.position + new Vector3(0, 22, 0));
	}
}
