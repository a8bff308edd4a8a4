/*
 * Builds a chain of nine "baken" physics links under this object, all starting inactive. Each link
 * is hinged to the one before it by a ConfigurableJoint, and the first link is hinged to an
 * anchor. softeningBakens later widens the joints' z-swing limit from 10 to 50 degrees.
 */
using UnityEngine;

public class c_unempty : MonoBehaviour {
	
	static public GameObject anchor;
	static public int maxBaken = 9;
	static public GameObject [] baken = new GameObject[maxBaken];
	
	 void OnEnable ()
	{
	
	}
	
	// Use this for initialization
	void Start () {
		// Replaces any array left from an earlier Start, since the field is static.
		baken = new GameObject[maxBaken];
		anchor = Instantiate (Resources.Load ("Prefabs/anchor")) as GameObject;
		anchor.transform.parent = transform;
		anchor.name = "anchor";
		ConfigurableJoint confJoint;
		// The static anchor gets its own joint, which allows only z rotation of up to 10 degrees
		// until softeningBakens loosens it.
		confJoint = anchor.AddComponent <ConfigurableJoint>();
		
		confJoint.xMotion = ConfigurableJointMotion.Locked;
		confJoint.yMotion = ConfigurableJointMotion.Locked;
		confJoint.zMotion = ConfigurableJointMotion.Locked;
		
		confJoint.angularXMotion = ConfigurableJointMotion.Locked;
		confJoint.angularYMotion = ConfigurableJointMotion.Locked;
		confJoint.angularZMotion = ConfigurableJointMotion.Limited;
		SoftJointLimit limitStandart;
		limitStandart = new SoftJointLimit ();
		limitStandart.limit = 10;
		limitStandart.damper = 0;
		limitStandart.bounciness = 0;
		limitStandart.spring = 0;
		
		
		confJoint.angularZLimit = limitStandart;
		
		confJoint.projectionMode =  JointProjectionMode.PositionAndRotation;
		confJoint.projectionDistance = 10;
		confJoint.projectionAngle = 50;
		
		confJoint.axis = Vector3.zero;
		
		anchor.transform.localPosition = Vector3.zero;
		anchor.transform.localEulerAngles = Vector3.zero;
		
		for (int i = 0; i < baken.Length; i ++)
		{
			baken[i] = Instantiate (Resources.Load ("Prefabs/baken")) as GameObject;
			baken[i].transform.parent = transform;
			// Links sit 43 units apart, and z grows by 0.1 per link, so link 3 sits at (129, 0,
			// 0.3).
			baken[i].transform.localPosition = new Vector3 (i * 43, 0, i / 10f);
			baken[i].transform.localEulerAngles = Vector3.zero;
			baken[i].name = "baken";
			baken[i].SetActiveRecursively (false);
			
			if (i == 0)
			{
			// This anchor is held only locally, 21 units left of the first link, and gives that
			// link's joint its body.
			GameObject anchor = Instantiate (Resources.Load ("Prefabs/anchor")) as GameObject;
			anchor.transform.parent = transform;
			anchor.name = "anchor";
			anchor.transform.localPosition = new Vector3 (-21, 0, 0);
			anchor.transform.localEulerAngles = Vector3.zero;
			baken[i].GetComponent <ConfigurableJoint>().connectedBody = anchor.rigidbody;
			}
			
			if (i >0 && i != baken.Length)
			{
				// Relies on the baken prefab carrying a ConfigurableJoint and a rigidbody, with
				// each link hanging on the previous one.
				baken[i].GetComponent <ConfigurableJoint>().connectedBody = baken[i-1].rigidbody;
			}
		}
		
	}
	
	
	static public void softeningBakens ()
	{
		SoftJointLimit limitSuper;
		limitSuper = new SoftJointLimit ();
		limitSuper.limit = 50;
		limitSuper.damper = 0;
		limitSuper.bounciness = 0;
		limitSuper.spring = 0;
		
		for (int i = 0; i < c_unempty.baken.Length; i ++)
		{
			// Stops at the first inactive link, so only the active run from index 0 is softened.
			if (c_unempty.baken[i].active == false) break;
			if (c_unempty.baken[i].GetComponent <ConfigurableJoint>() != null)
			{
				c_unempty.baken[i].GetComponent <ConfigurableJoint>().angularZLimit = limitSuper;
			}
		
		}
		
		//---for zero baken--------------------
		if (c_unempty.anchor != null)
		{
			
			c_unempty.anchor.GetComponent <ConfigurableJoint>().angularZLimit = limitSuper;
		}
		//---for zero baken--------------------
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
