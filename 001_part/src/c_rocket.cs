/*
 * Drives a fired rocket. Once oN is set, it wakes its children and plays a launch sound once, and
 * each frame it steers toward target while the alien game object is active or the tutorial runs.
 * Touching the object named alienM spawns an explosion, takes one point from c_game.alienMomsHelth
 * and destroys the rocket. It also removes itself after climbing 50 units past -worldCoord.y.
 */
using UnityEngine;


public class c_rocket : MonoBehaviour {
	public bool oN = false, timer1 = true, left = true;
	public float timer = 0.0f;
	public float rotTime = 1.0f;
	public Vector3 target = new Vector3(210,382,0);
	bool once = true;
	public GameObject smoke;
	Vector3 temp;
	
	void OnEnable()
	{
		if(smoke!=null)
			smoke.active = false;
	}
	
	void Start()
	{
	}
	
	void OnTriggerEnter (Collider other)
	{
		if(other.name =="alienM")
		{
			transform.localPosition-=Vector3.forward*10;
			GameObject expl = Instantiate(Resources.Load("Prefabs/explosion"),transform.localPosition,Quaternion.identity) as GameObject;
			expl.transform.parent = c_game.obj.transform;
			
			c_game.alienMomsHelth--;
			load.test.PlayOneShot(load.test.clip);
			Destroy(gameObject);
		}
	}
	
	void flyCorrect()
	{
		// timer rises toward rotTime and is clamped there, counted on dTimer1 or on real frame
		// time depending on timer1.
		if(timer!=rotTime)
		{
			if(timer1)
				timer+=c_mouse_orbit.dTimer1;
			else
				timer+=Time.deltaTime;
		}
		if(timer>rotTime)
			timer = rotTime;
		
		Quaternion rot = new Quaternion ();
		temp = target-transform.localPosition;
		if((target.x>transform.localPosition.x)&&left ||
			(target.x<transform.localPosition.x)&&!left)
		{
			if(timer!=rotTime)
			{
				// Scales x by (2*timer/rotTime - 1). At timer 0 the heading is mirrored, at half
				// of rotTime x is 0, and at rotTime it is unchanged, so the rocket swings round
				// from the far side.
				temp.x = -temp.x+temp.x*timer*2/rotTime;
			}
		}
		
		// At timer 0 y is zero, so the climb toward target eases in over rotTime.
		temp.y = temp.y*timer/rotTime;
		rot.SetFromToRotation(temp, Vector3.up);
		transform.localRotation = rot;
		// Only the z angle is kept, negated, so the turn stays in the x-y plane.
		transform.localEulerAngles = Vector3.back*transform.localEulerAngles.z;
	}
	
	void Update ()
	{
		if(oN)
		{
			gameObject.SetActiveRecursively(true);
			if(once)
			{
				if(audio!=null)
				{
					audio.volume = 0.39f + Random.value*0.27f;
					audio.Play();
				}
				once = false;
			}
			if(create_alien_game.obj!=null)
			{
				if(create_alien_game.obj.active)
				{
					flyCorrect();
				}
				else if(load.tutorial)
				{
					flyCorrect();
				}
			}
			else if(load.tutorial)
			{
				flyCorrect();
			}
			if(transform.localPosition.y>-c_mouse_orbit.worldCoord.y+50)
			{
				DestroyImmediate(gameObject);
			}
		}
	}
}
