/*
 * Tows a skater behind a boat on a LineRenderer rope. When shark is set, it also sends a hidden
 * shark after the skater, which appears as the boat nears the view. Clicking the boat cuts the
 * rope and drops the skater; if the shark feeds first, the skater is replaced by blood. A boat
 * that is not itself second and leaves with both shark and skater alive spawns a second boat with
 * a shark from the opposite side. c_game.animalsAndRestCount counts boats from Start until
 * removal.
 */
using UnityEngine;

public class c_skater : MonoBehaviour {
	public float speed;
	public bool left = true;
	public bool second = false;
	public bool shark = true;
	GameObject shakrObj;
	
	float sinCount=0;
	c_kater_shark sharkScript;
	bool onceHelpStop = true;
	float oldY;
	GameObject temp1;
	LineRenderer rope;
	Transform skaterPos;
	
	void Start()
	{
		audio.Play();
		c_game.animalsAndRestCount++;
		rope = GetComponent<LineRenderer>();
		Transform[] trans = GetComponentsInChildren<Transform>();
		// trans[2] is taken as the skater, so the prefab's child order matters; index 0 is the
		// boat itself.
		oldY = trans[2].localPosition.y;
		skaterPos = trans[2];
		if(shark)
		{
			shakrObj = Instantiate(Resources.Load("Prefabs/kater_shark")) as GameObject;
			shakrObj.transform.parent = transform;
			sharkScript = shakrObj.GetComponent<c_kater_shark>();
			shakrObj.active = false;
			
			if(second)
			{
				sharkScript.second = true;
				// A second boat runs 10% faster.
				speed*=1.1f;
			}
			
			if(left)
			{
				// The shark starts 200 units behind the boat and is mirrored for left boats, which
				// enter from the left.
				shakrObj.transform.localPosition = new Vector3(-200,-10,-0.1f);
				shakrObj.transform.localScale = new Vector3(-1,1,1);
			}
			else
			{
				shakrObj.transform.localPosition = new Vector3(200,-10,-0.1f);
			}
		}
		
		if(shark)
			skaterPos.gameObject.audio.Play();
	}
	
	void Update()
	{
		if(shakrObj == null && onceHelpStop)
		{
			if(skaterPos!=null)
				skaterPos.gameObject.audio.Stop();
			onceHelpStop = false;
		}
		// The skater's sound stops once, either when the shark is gone or when the boat is 100
		// units past its exit edge.
		if((transform.localPosition.x<-100+c_mouse_orbit.worldCoord.x && onceHelpStop && !left)||
			(transform.localPosition.x>100-c_mouse_orbit.worldCoord.x && onceHelpStop && left))
		{
			if(skaterPos!=null)
				skaterPos.gameObject.audio.Stop();
			onceHelpStop = false;
		}
		sinCount+=c_mouse_orbit.dTimer1;
		if(rope.enabled)
		{
			if(skaterPos!=null)
			{
				rope.SetPosition(1,skaterPos.position+new Vector3(0,22,0));
				rope.SetPosition(0,transform.localPosition+new Vector3(0,22,0));
				// A second boat still chased by its shark keeps its skater low and quick, with
				// amplitude 10 at 3 rad per unit, instead of the wide swing of 40 at 2.
				if(!second || (second && shakrObj==null))
					skaterPos.localPosition = new Vector3(skaterPos.localPosition.x, oldY + Mathf.Sin(sinCount*2)*40,Mathf.Sin(Time.time*2)*0.2f);
				else
					skaterPos.localPosition = new Vector3(skaterPos.localPosition.x, oldY + Mathf.Sin(sinCount*3)*10,Mathf.Sin(Time.time*2)*0.2f);
			}
			if(shakrObj!=null && sharkScript.fed)
			{
				// After the shark feeds, the rope is frozen as a stub trailing 90 units behind the
				// boat.
				rope.enabled = false;
				if(left)
				{
					rope.SetPosition(1,transform.localPosition+new Vector3(-90,22,0));
				}
				else
				{
					rope.SetPosition(1,transform.localPosition+new Vector3(90,22,0));
				}
				rope.SetPosition(0,transform.localPosition+new Vector3(0,22,0));
			}
		}
		transform.localPosition+=Vector3.right*c_mouse_orbit.dTimer1*speed;

		if(shakrObj!=null && !shakrObj.active)
		{
			// The shark wakes 50 units before the boat enters the view, or 500 units before for a
			// second boat.
			if((transform.localPosition.x>c_mouse_orbit.worldCoord.x-50 && left)||
				(transform.localPosition.x>c_mouse_orbit.worldCoord.x-500 && left && second)||
				(transform.localPosition.x<-c_mouse_orbit.worldCoord.x+50 && !left)||
				(transform.localPosition.x<-c_mouse_orbit.worldCoord.x+500 && !left && second))
			{	
				shakrObj.active = true;
			}
		}
		
		// skaterPos==false uses Unity's test for a null or destroyed object.
		if(shark && skaterPos==false && shakrObj==null && rope.enabled)
			rope.enabled = false;
		
		if(skaterPos!=null && shakrObj!=null && sharkScript.fed)
		{
			// A destroyed object reads as null from the next frame, so the blood spawns only once.
			Destroy(skaterPos.gameObject);
			GameObject blood = Instantiate(Resources.Load("Prefabs/blood!!")) as GameObject;
			blood.transform.parent = shakrObj.transform;
			blood.transform.localScale = shakrObj.transform.localScale;
			if(left)
			{
				blood.transform.position = transform.localPosition+new Vector3(-90,22,-1.2f);
			}
			else
			{
				blood.transform.position = transform.localPosition+new Vector3(90,22,-1.2f);
			}
		}
		
		if(c_mouse_orbit.onceDownObjName == name)
		{
			if(rope.enabled)
			{
				// While the rope still holds, a fall prefab is spawned at the skater's spot,
				// mirrored for boats moving right.
				GameObject skaterhit = Instantiate(Resources.Load("Prefabs/skater_falld"),skaterPos.position, Quaternion.identity) as GameObject;
				skaterhit.transform.parent = transform;
				if(speed>0)
				{
					skaterhit.transform.localScale = new Vector3(-1,1,1);
				}
				Destroy(skaterPos.gameObject);
			}
			rope.enabled = false;
			if(shakrObj!=null)
			{
				sharkScript.second = false;
			}
		}
		
		// Volume is 0.5 at x = 0, falling to 0 at 100 units beyond the view edge.
		audio.volume = (1-Mathf.Abs((transform.localPosition.x/(c_mouse_orbit.worldCoord.x-100))))/2;
		// Boats are removed 600 units past either edge. Only a first boat whose shark and skater
		// both survive spawns a follow-up boat.
		if(transform.localPosition.x<-600+c_mouse_orbit.worldCoord.x||transform.localPosition.x>600-c_mouse_orbit.worldCoord.x)
		{
			if(shakrObj!=null && skaterPos!=null)
			{
				if(transform.localPosition.x<-600 && !second)
				{
					// The follow-up boat starts 170 to 270 units beyond the left bound at the same
					// height, with z derived from that height.
					temp1 = Instantiate(Resources.Load("Prefabs/boatLeftRight"),new Vector3(-170-Random.value*100+c_mouse_orbit.worldCoord.x,transform.localPosition.y,-1-(-(c_mouse_orbit.worldCoord.y)-(transform.localPosition.y+310))/30),Quaternion.identity) as GameObject;
					temp1.transform.parent = c_game.obj.transform;
					temp1.GetComponent<c_skater>().second = true;
					temp1.GetComponent<c_skater>().shark = true;
				}
				if(transform.localPosition.x>600 && !second)
				{
					temp1 = Instantiate(Resources.Load("Prefabs/boatRightLeft"),new Vector3(170+Random.value*100-c_mouse_orbit.worldCoord.x,transform.localPosition.y,-1-(-(c_mouse_orbit.worldCoord.y)-(transform.localPosition.y+310))/30),Quaternion.identity) as GameObject;
					temp1.GetComponent<c_skater>().second = true;
					if(c_game.obj!=null)
					{
						temp1.transform.parent = c_game.obj.transform;
					}
					temp1.GetComponent<c_skater>().shark = true;
				}
			}
			c_game.animalsAndRestCount--;
			DestroyImmediate(gameObject);
		}
	}
}
