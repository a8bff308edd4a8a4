/*
 * Moves a ship across the view. Its hobot catches falling objects named alien for score and
 * combos, it fires rockets on click, and it scatters new aliens when hP reaches 0. The static
 * targetShip holds one ship at a time: a ship gives it up as it nears its exit edge, and the next
 * ship still on screen takes it. ouT ensures c_game.shipsOnScreen is decremented only once, either
 * when the ship leaves or when it is destroyed. A ship that leaves the view refills
 * c_game.shipTimer for its shipType.
 */
using UnityEngine;

public class c_ship : MonoBehaviour {
	public float speed = 50, hP = 100;
	public int rocketQuantity = 1;
	public bool timer1 = true;
	public static GameObject targetShip;
	public GameObject hobot, cloud;
	int combo;
	float maxHp, hobottime;
	public int shipType = 1;
	bool once = true, onceSos = true;
	public bool fake;
	bool ouT = false;
	public AudioSource sos;
	
	void Start()
	{
		if(audio!=null)
			audio.volume = 0.7f;
		if(targetShip==null)
		{
			targetShip = gameObject;
		}
		maxHp = hP;
	}
	
	void OnTriggerEnter (Collider other)
	{
		// Each catch adds to combo and switches the child animation to 6 frames for 0.9 time
		// units. It also adds 50 to the score unless the ship is fake.
		if(hobot!=null && other.name=="alien")
		{
			combo++;
			other.gameObject.GetComponent<c_alienend>().alienEnd = true;
			gameObject.GetComponentInChildren<complex_anim>().frame_quantity = 6;
			hobottime = 0.9f;
			if(!load.alienSuck.isPlaying)
				load.alienSuck.Play();
			if(!fake)
				c_score.score+=50;
		}
	}
	
	void Update ()
	{
		// Once hobot is gone, the sos sound plays a single time.
		if(onceSos && hobot == null)
		{
			sos.Play();
			onceSos = false;
		}
		// maxHp only holds the last seen hP, so any change to hP wakes all children once and hides
		// those named rocket_smoke.
		if(hP!=maxHp)
		{
			gameObject.SetActiveRecursively(true);
			
			Transform[] transforms = gameObject.GetComponentsInChildren<Transform>();
			foreach(Transform trans in transforms)
			{
				if(trans.name =="rocket_smoke")
				{
					trans.gameObject.active = false;
				}
			}
			maxHp = hP;
		}
		
		if(hP<=0)
		{
			GameObject exp = Instantiate(Resources.Load("Prefabs/shipD"+shipType)) as GameObject;
			exp.transform.parent = c_game.obj.transform;
			exp.transform.localPosition = transform.localPosition;
			exp.transform.localScale = transform.localScale;
			
			load.shipD.PlayOneShot(load.shipD.clip);
			
			if(!ouT)
				c_game.shipsOnScreen--;
			if(c_game.alienMomsHelth>0f && create_alien_game.alienCount<20)
			{
				// Random.Range with ints excludes its top value, so 2 to 8 aliens spawn, capped at
				// 20 minus alienCount. With 17 aliens, only 3 are made. Each alien is type 2 or 3.
				float rand = 2f+Random.Range(0,7);
				if(rand>20f-create_alien_game.alienCount)
				{
					rand = 20f-create_alien_game.alienCount;
				}
				for(int i=0;i<rand;i++)
				{
					int type = Random.Range(2,4);
					GameObject obj = Instantiate(Resources.Load("Prefabs/alien"+type), transform.localPosition, Quaternion.identity) as GameObject;
					// The name alien is what the ships' trigger checks for.
					obj.name = "alien";
					obj.transform.parent = c_game.obj.transform;
					obj.constantForce.force = new Vector3(Random.value*50-25,- 20 - Random.value*20,0);
				}
			}
			// Destroy is deferred, so the rest of Update still runs this frame.
			Destroy(gameObject);
		}
		
		// The first ship alive and still on screen takes the targetShip slot when it frees up.
		if(targetShip==null && !ouT)
		{
			targetShip = gameObject;
		}
		if(hobottime>0)
		{
			if(timer1)
				hobottime-=c_mouse_orbit.dTimer1;
			else
				hobottime-=Time.deltaTime;
			// The suck sound stops when the catch window ends or when the hobot is lost. The
			// animation drops back to 2 frames only if the hobot remains.
			if(hobottime<= 0||hobot==null)
				load.alienSuck.Stop();
			if(hobottime<= 0 && hobot!=null)
				gameObject.GetComponentInChildren<complex_anim>().frame_quantity = 2;
		}
		if(c_game.isPlay)
		if(c_mouse_orbit.onceDownObjName == name)
		{
		
			if(once)
			{
				if(create_alien_game.obj.active && rocketQuantity!=0)
				{
					Transform[] transforms = GetComponentsInChildren<Transform>();
					for(int i=0;i<transforms.Length;i++)
					{
						if(transforms[i].name == "rocket"+rocketQuantity)
						{
							transforms[i].parent = c_game.obj.transform;
							
							// Rockets with a negative y scale are mirrored and marked left before
							// their scale is reset to one.
							if(transforms[i].localScale.y<0)
							{
								transforms[i].localEulerAngles*=-1;
								transforms[i].gameObject.GetComponent<c_rocket>().left = true;
							}
							transforms[i].localScale = Vector3.one;
							transforms[i].gameObject.GetComponent<c_rocket>().oN = true;
							transforms[i].gameObject.constantForce.relativeForce = new Vector3(0,200,0);
							break;
						}
					}
					
					rocketQuantity--;
				}
				else
				{
					// With nothing to fire, a click plays the ship's own clip unless the sos sound
					// is playing.
					if(!sos.isPlaying)
						audio.PlayOneShot(audio.clip);
				}
				once = false;
			}
		}
		if(c_mouse_orbit.isMouseButtonUp)
		{
			once = true;
		}
		if(timer1)
			transform.localPosition+=Vector3.right*c_mouse_orbit.dTimer1*speed;
		else
			transform.localPosition+=Vector3.right*Time.deltaTime*speed;
		
		if(!ouT)
		if((transform.localPosition.x>-c_mouse_orbit.worldCoord.x-50 && speed>0)||(transform.localPosition.x<c_mouse_orbit.worldCoord.x+50 && speed<0))
		{
			ouT = true;
			targetShip = null;
			c_game.shipsOnScreen--;
		}
		
		if(cloud!=null && combo!=0)
		{
			// 80 units past the exit edge, a cloud showing the combo count is spawned once,
			// mirrored for ships heading right.
			if(transform.localPosition.x<c_mouse_orbit.worldCoord.x-80 && speed<0)
			{
				GameObject obj = Instantiate(cloud) as GameObject;
				obj.transform.localPosition = new Vector3(0,transform.localPosition.y+10,-40);
				obj.GetComponent<c_combo_cloud>().kills = combo;
				combo = 0;
			}
			else if(transform.localPosition.x>-c_mouse_orbit.worldCoord.x+80 && speed>0)
			{
				GameObject obj = Instantiate(cloud) as GameObject;
				obj.transform.localScale = new Vector3(-1,1,1);
				obj.transform.localPosition = new Vector3(0,transform.localPosition.y+10,-40);
				obj.GetComponent<c_combo_cloud>().kills = combo;
				obj.GetComponent<left_side>().left = false;
				combo = 0;
			}
		}
		
		// The ship is removed 150 units past either edge. shipType must be at least 1 to index
		// shipTimer.
		if((transform.localPosition.x>-c_mouse_orbit.worldCoord.x+150 || transform.localPosition.x<c_mouse_orbit.worldCoord.x-150))
		{
			c_game.shipTimer[shipType-1] = 0.5f;
			DestroyImmediate(gameObject);
		}
	}
}
