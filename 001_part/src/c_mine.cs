/*
 * Places a falling mine at a random spot, pushed away from ships, and explodes it on a ship or the
 * coast. Clicking it starts a timer object named mine_timer, and each explosion removes that
 * object. Both explosions also decrement animalsAndRestCount and clear negative_group. A coast hit
 * flags the palm, watch tower or girl by x position.
 */
using UnityEngine;

public class c_mine : MonoBehaviour 
{	
	public GameObject coll;

	private simple_anim temp;
	
	void Start () 
	{
		if (coll != null)
		{
			coll.name = name;
		}
		
		if (c_game.obj != null)
		{
			transform.parent = c_game.obj.transform;
		}

		// x spans worldCoord.x + 50 to -worldCoord.x - 50, so with worldCoord.x at -400 that is
		// -350 to 350; y spans -200 to 100.
		transform.localPosition = new Vector3(Random.value*((c_mouse_orbit.worldCoord.x + 50)*2) + (-c_mouse_orbit.worldCoord.x - 50), -Random.value*300 + 100, -2);
		
		for (int i = 0; i < c_game.shipList.Count; i++)
		{
			if (c_game.shipList[i] == null)
			{
				// Null ships are removed in place, and i steps back so the entry shifted into this
				// slot is not skipped.
				c_game.shipList.RemoveAt(i);
				i--;
			}
			else
			{
				float deltaY = transform.localPosition.y - c_game.shipList[i].transform.localPosition.y;
				if (deltaY > -100 && deltaY < 100)
				{
					// Each ship within 100 in y pushes the mine up by 150; later ships compare
					// against the moved position, so it can shift more than once.
					transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + 150, transform.localPosition.z);
				}
			}
		}

		constantForce.force = new Vector3(Random.value*40 - 20, -30 - Random.value*30, 0);
		
		temp = GetComponent<simple_anim>();
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag ("ship"))
		{
			Destroy (GameObject.Find ("mine_timer"));

			other.gameObject.GetComponent<c_ship>().hP = -10;

			var obj = Instantiate(Resources.Load("Prefabs/explosion"), transform.localPosition, Quaternion.identity) as GameObject;
			obj.transform.parent = c_game.obj.transform;
			
			c_game.negative_group = false;
			c_game.animalsAndRestCount--;

			// Destroy is deferred to the end of the frame, so the sound below still plays.
			Destroy (gameObject);
			
			load.blow.PlayOneShot(load.blow.clip);
		}

		if (other.name == "coast_col")
		{
			var obj = Instantiate(Resources.Load("Prefabs/explosion"), transform.localPosition, Quaternion.identity) as GameObject;
			obj.transform.parent = c_game.obj.transform;
			
			Destroy (GameObject.Find ("mine_timer"));
			
			// A coast hit can set more than one of the three flags when the ranges overlap.
			if (transform.localPosition.x < c_mouse_orbit.worldCoord.x + 150)
			{
				c_palm.mineTouch = true;
			}
			
			if (transform.localPosition.x > -c_mouse_orbit.worldCoord.x - 100)
			{
				c_watcher_tower.bomb = true;
			}
			
			if (transform.localPosition.x > -50 && transform.localPosition.x < 50)
			{
				c_girl_sit.mine = true;
			}
			
			c_game.negative_group = false;
			c_game.animalsAndRestCount--;
			
			Destroy (gameObject);
			
			load.blow.PlayOneShot(load.blow.clip);
		}
	}

	void Update ()
	{	
		// Clearing reverce means a repeated click on the same mine starts no second timer.
		if(c_mouse_orbit.onceDownObjName == this.name && temp.reverce )
		{
			temp.reverce = false;
			temp.once = true;
			temp.i = 2;
			Instantiate(Resources.Load("Prefabs/alien_mine_timer")).name = "mine_timer";
		}
	}
}
