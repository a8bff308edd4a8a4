/*
 * Lets a moving object carry at most one alien rider: touching an object named "alien" destroys
 * it, counts it and attaches a rider prefab. Each frame, if the create-alien panel is inactive,
 * the rider becomes a dead prefab. One click per mouse press either reverses the motion or, with a
 * rider, counts a kill, spawns a dead prefab and a 50-point label. Destruction decrements the
 * shared object count.
 */
using UnityEngine;

public class c_serfer : MonoBehaviour 
{
	#region Variables
	private bool limit; // if one count of alien's
	private GameObject alien;
	private bool once = true;
	#endregion
	
	#region Methods
	private void Start()
	{
		audio.Play();
	}
	
	private void OnTriggerEnter (Collider other)
	{
		if(other.name == "alien" && !limit)
		{
			c_alien_kill_counts.aliensWere[constants.serfer]++;
			Destroy(other.gameObject);
			
			alien = Instantiate(Resources.Load("Prefabs/alien_serfer")) as GameObject;
			alien.transform.parent = transform;
			alien.transform.localScale = Vector3.one;
			alien.transform.localPosition = new Vector3(0, 0, -0.1F);
			
			limit = true;
		}
	}
	
	private void OnDestroy()
	{
		c_game.animalsAndRestCount--;
	}
	
	private void Update()
	{
		if(!create_alien_game.obj.active && limit)//there is a control 'create alien' gaem panel
		{
			DestroyImmediate(alien);
			alien = Instantiate(Resources.Load("Prefabs/alien_serfer_dead")) as GameObject;
			alien.transform.parent = transform;
			alien.transform.localPosition = Vector3.forward * -0.5F;
			limit = false;
		}

		if(c_mouse_orbit.onceDownObjName == name && once)
		{
			if(!limit)
			{
				if(transform.localScale.z != 2)
				{
					GetComponent<c_linear_move>().speed *= -1.5F;
				}
				else
				{
					GetComponent<c_linear_move>().speed *= -1F;
				}
				
				transform.localScale = new Vector3(-transform.localScale.x, 1, 2);
			}
			else
			{
				c_alien_kill_counts.aliensWereKilled[constants.serfer]++;
				
				DestroyImmediate(alien);
				
				alien = Instantiate(Resources.Load("Prefabs/alien_serfer_dead")) as GameObject;
				
				// Parenting to the game object keeps the dead prefab out of this object's
				// hierarchy; this transform is only the fallback.
				if(c_game.obj != null)
				{
					alien.transform.parent = c_game.obj.transform;
				}
				else
				{
					alien.transform.parent = transform;
				}
				
				alien.transform.localPosition = transform.localPosition + Vector3.forward * - 0.1F;
				limit = false;
				
				GameObject obj = Instantiate(Resources.Load("Prefabs/score_plus_label")) as GameObject;
				obj.transform.localPosition = transform.localPosition + new Vector3(0, 20, -40);
				obj.GetComponent<c_number_label>().score = 50;
			}
			
			once = false;
		}
		
		if(c_mouse_orbit.isMouseButtonUp)
		{
			once = true;
		}
	}
	#endregion
}
