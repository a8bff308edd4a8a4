using UnityEngine;

public class c_anchor : MonoBehaviour {

	Vector3 oldPos;



	// Use this for initialization
	void Start () {
	
	}
	
	
	void OnTriggerEnter (Collider other)
	{
		// The anchor is made physical only while "alienM" is inside its trigger and kinematic
		// again when it leaves.
		if (other.name == "alienM")
		{
			rigidbody.isKinematic = false;
		}
		
	}
	
	void OnTriggerExit (Collider other)
	{
		if (other.name == "alienM")
		{
			rigidbody.isKinematic = true;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
