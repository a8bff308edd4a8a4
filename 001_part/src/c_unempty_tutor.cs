/*
 * Builds a swinging chain of nine baken links joined by ConfigurableJoints between two fixed
 * anchor objects. It then moves the links under listTransform and widens their angle limits. Start
 * does all the work, and softeningBakens must run after every link exists.
 */
using UnityEngine;

public class c_unempty_tutor : MonoBehaviour
{
	private GameObject anchor;
	
	public Transform listTransform;
	
	private int maxBaken = 9;
    public GameObject[] baken = new GameObject[9];

	void OnEnable(){}
	
	void Start()
	{
		// Replaces any array set in the Inspector with maxBaken empty slots, so the chain always
		// has nine links.
		baken = new GameObject[maxBaken];
		
		anchor = Instantiate(Resources.Load("Prefabs/anchor")) as GameObject;
		anchor.transform.parent = transform;
		anchor.name = "anchor";
		
		// The anchor is locked on every axis except z rotation, which is limited to 10 here and
		// widened later by softeningBakens.
		ConfigurableJoint anchorAngularJoint = anchor.AddComponent("ConfigurableJoint") as ConfigurableJoint;
		anchorAngularJoint.xMotion = ConfigurableJointMotion.Locked;
		anchorAngularJoint.yMotion = ConfigurableJointMotion.Locked;
		anchorAngularJoint.zMotion = ConfigurableJointMotion.Locked;
		
		anchorAngularJoint.angularXMotion = ConfigurableJointMotion.Locked;
		anchorAngularJoint.angularYMotion = ConfigurableJointMotion.Locked;
		anchorAngularJoint.angularZMotion = ConfigurableJointMotion.Limited;
		
		SoftJointLimit angularSoftLimitThree = new SoftJointLimit();
		angularSoftLimitThree.limit = 10;
		angularSoftLimitThree.damper = 0;
		angularSoftLimitThree.bounciness = 0;
		angularSoftLimitThree.spring = 0;
		anchorAngularJoint.angularZLimit = angularSoftLimitThree;
		
		anchorAngularJoint.projectionMode = JointProjectionMode.PositionAndRotation;
		anchorAngularJoint.projectionDistance = 10;
		anchorAngularJoint.projectionAngle = 50;
		anchorAngularJoint.axis = Vector3.zero;
		
		
		anchor.transform.localPosition = Vector3.zero;
		anchor.transform.localEulerAngles = Vector3.zero;
		
		for (int i = 0; i < baken.Length; i ++)
		{
			baken[i] = Instantiate(Resources.Load("Prefabs/baken")) as GameObject;
			baken[i].transform.parent = transform;
			// Links sit 43 units apart, so link 8 is at x = 344, and z rises by 0.1 per link from
			// -15.
			baken[i].transform.localPosition = new Vector3(i*43, 0, i/10f-15);
			baken[i].transform.localEulerAngles = Vector3.zero;
			baken[i].name = "baken";
			baken[i].renderer.sharedMaterial = Resources.Load("Materials/baken0") as Material;
			
			// Link 0 is tied to an extra anchor 21 units to its left, at x = -21.
			if (i == 0)
			{
				GameObject anchorBaken = Instantiate(Resources.Load("Prefabs/anchor")) as GameObject;
				anchorBaken.transform.parent = transform;
				anchorBaken.name = "anchor";
				anchorBaken.transform.localPosition = new Vector3(0-21, 0, 0);
				anchorBaken.transform.localEulerAngles = Vector3.zero;
	
				(baken[i].GetComponent("ConfigurableJoint") as ConfigurableJoint).connectedBody = anchorBaken.rigidbody;
			}
			// Each later link is tied to the one before it.
			if (i > 0 && i != baken.Length)
			{
				(baken[i].GetComponent("ConfigurableJoint") as ConfigurableJoint).connectedBody = baken[i-1].rigidbody;				
			}
		}
		
		// Index 8 is the ninth link, so the end anchor lands at 344 + 21 = 365 and holds the last
		// link.
		anchor.transform.localPosition = new Vector3(baken[8].transform.localPosition.x+21, 0, 0);
		(anchor.GetComponent("ConfigurableJoint") as ConfigurableJoint).connectedBody = baken[8].rigidbody;
		
		for (int i = 0; i < baken.Length; i++)
		{
			if (baken[i] != null)
			{
				// Links move under listTransform only after their joints are wired, and their
				// colliders are turned on.
				baken[i].transform.parent = listTransform;
				baken[i].collider.enabled = true;
			}
		}
		softeningBakens();
	}
	
	private void softeningBakens()
	{	
		SoftJointLimit bakenLimitOne = new SoftJointLimit();
		bakenLimitOne.limit = 50;
		bakenLimitOne.damper = 0;
		bakenLimitOne.bounciness = 0;
		bakenLimitOne.spring = 0;
		
		for (int i = 0; i < baken.Length; i++)
		{
			// Stops at the first inactive link, so later links keep their earlier limit.
			if (!baken[i].active) break;
			if (baken[i].GetComponent<ConfigurableJoint>() != null)
				baken[i].GetComponent<ConfigurableJoint>().angularZLimit = bakenLimitOne;
		}
		
		if (anchor != null)
		{
			anchor.GetComponent<ConfigurableJoint>().angularZLimit = bakenLimitOne;
		}
	}
	
	void Update () {}
}
