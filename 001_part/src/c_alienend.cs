/*
 * Governs an alien that grows to unit scale, then lands on the coast or shrinks away. Start and
 * OnDestroy keep create_alien_game.alienCount equal to live instances. real selects dTimer1 over
 * Time.deltaTime for every step.
 */
using UnityEngine;

public class c_alienend : MonoBehaviour 
{
	public bool real;
	public static int alienFinishCount;
	public bool alienEnd;
	public int alienType = 1;
	private bool alienBirth = true;
	
	void Start () 
	{
		create_alien_game.alienCount++;	
	}
	
	void OnDestroy ()
	{
		create_alien_game.alienCount--;
	}
	
	void OnTriggerEnter (Collider other) 
	{
		// On coast_col, buldozer mode turns it into a dead prefab. Otherwise, while fewer than 20
		// have landed, it becomes a ninge sent to the next coast point. Past that it is simply
		// removed.
		if (other.name == "coast_col")
		{
			if (c_game.buldozer)
			{
				var obj = Instantiate(Resources.Load("Prefabs/aliendead"), transform.localPosition, Quaternion.identity) as GameObject;
				obj.transform.parent = c_game.obj.transform;
				Destroy(gameObject);
			}
			else if (alienFinishCount < 20)
			{
				Transform[] trans = GetComponentsInChildren<Transform>();
				var tempObj = Instantiate(Resources.Load ("Prefabs/ninge")) as GameObject;
				tempObj.name = "ninge";
				if (alienType == 2)
				{
					tempObj.transform.localScale = Vector3.one*0.7f;
				}
				if (alienType == 3)
				{
					tempObj.transform.localScale = Vector3.one*0.5f;
				}
				tempObj.transform.parent = c_game.obj.transform;
				tempObj.transform.localPosition = transform.position - Vector3.forward*3;
				// GetComponentsInChildren lists this object's own transform first, so trans[1] is
				// its first child, whose z rotation the ninge copies.
				tempObj.transform.localEulerAngles = new Vector3(0, 0, trans[1].localEulerAngles.z);
				
				// Coast points are keyed from "1" upward, so with alienFinishCount 0 the first
				// landing goes to key 1.
				tempObj.GetComponent<c_move>().destinationPoint = cost_point_mass.coastCoords[(alienFinishCount + 1).ToString()];

				alienFinishCount++;
				
				Destroy(gameObject);
			}
			else
			{
				Destroy(gameObject);
			}
		}
	}
	
	void Update () 
	{	
		if (alienBirth)
		{
			if (real)
			{
				transform.localScale += c_mouse_orbit.dTimer1*Vector3.one/2;
			}
			else
			{
				transform.localScale += Time.deltaTime*Vector3.one/2;
			}
		}
		
		if (transform.localScale.x > 1)
		{
			transform.localScale = Vector3.one;
			// Once grown, horizontal force drops to a third, so it drifts more slowly.
			constantForce.force = new Vector3(constantForce.force.x/3, constantForce.force.y, 0);
			alienBirth = false;
		}		
		
		if (real)
		{
			// Real aliens start ending when create_alien_game.obj goes inactive.
			if (!alienEnd && !create_alien_game.obj.active)
			{
				alienEnd = true;
			}
		}
		
		if (alienEnd)
		{
			collider.enabled = false;
			if (real)
			{
				transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.2f);
				// Shrinking two per unit takes about half a unit from scale 1; below zero the
				// object is removed.
				transform.localScale -= c_mouse_orbit.dTimer1*Vector3.one*2;
			}
			else
			{
				transform.localScale -= Time.deltaTime*Vector3.one*2;
			}
			constantForce.enabled = false;
			if (!rigidbody.isKinematic)
			{
				rigidbody.velocity = Vector3.zero;
			}
		}
		
		if (transform.localScale.x < 0)
		{
			DestroyImmediate(gameObject);
		}
	}
}
