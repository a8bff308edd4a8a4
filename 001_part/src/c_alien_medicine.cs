/*
 * Drives a medic that circles while idle, heads off sideways once alienMomsHelth equals maxHP, and
 * fires healing rays while within 400 of (0, 380). A click on its name, or create_alien_game.obj
 * going inactive, destroys it. That spawns a fallen prefab and a 300-point label and counts the
 * kill. OnDestroy then sets medicTimer to -100.
 */
using UnityEngine;

public class c_alien_medicine : MonoBehaviour 
{
	public c_move_medic medicMove;
	public Transform trans;
	public float dir = 1;
	private float healingTime;
	private GameObject temp;
	private int tripleHeal = 3;
	
	void Start ()
	{
		c_alien_kill_counts.aliensWere[constants.medic]++;
	}
	
	void OnDestroy ()
	{
		create_alien_game.medicTimer = -100;
	}
	
	void Update () 
	{	
		if (medicMove.endOfPath)
		{
			// At path end it picks a new point on an ellipse around itself, two wide and one high,
			// driven by Time.time.
			medicMove.destinationPoint = new Vector3(trans.localPosition.x + Mathf.Cos(Time.time)*2, trans.localPosition.y + Mathf.Sin(Time.time));
		}
		
		if (c_game.alienMomsHelth == create_alien_game.maxHP)
		{
			// dir chooses which side it leaves toward, 500 units out.
			medicMove.destinationPoint = new Vector3(500*dir, 0);
		}
		
		if (c_mouse_orbit.onceDownObjName == name || !create_alien_game.obj.active)
		{
			temp = Instantiate(Resources.Load("Prefabs/alien_medicine_down"), transform.localPosition, Quaternion.identity) as GameObject;
			temp.transform.parent = c_game.obj.transform;
			temp = Instantiate(Resources.Load("Prefabs/score_plus_label"), transform.localPosition, Quaternion.identity) as GameObject;
			temp.GetComponent<c_number_label>().score = 300;
			c_alien_kill_counts.aliensWereKilled[constants.medic]++;
			Destroy (gameObject);
		}
		
		if (Vector2.Distance(transform.localPosition, new Vector2(0, 380)) < 400)
		{
			healingTime += c_mouse_orbit.dTimer1;
			// The branches test the largest threshold first, so each window fires once per cycle.
			// Past 1.3 with tripleHeal 3 it fires, past 1.4 with tripleHeal 2 it fires again, and
			// past 1.5 it fires and resets both. That gives up to three rays per 1.5 units.
			if (healingTime > 1.5f)
			{		
				temp = Instantiate(Resources.Load("Prefabs/healing_ray")) as GameObject;
				temp.transform.parent = c_game.obj.transform;
				temp.transform.localPosition = transform.localPosition;
				tripleHeal = 3;
				healingTime = 0;
			}
			else if (healingTime > 1.4f)
			{
				if (tripleHeal == 2)
				{
					temp = Instantiate(Resources.Load("Prefabs/healing_ray")) as GameObject;
					temp.transform.parent = c_game.obj.transform;
					temp.transform.localPosition = transform.localPosition;
					tripleHeal--;
				}
			}
			else if (healingTime > 1.3f)
			{
				if (tripleHeal == 3)
				{
					temp = Instantiate(Resources.Load("Prefabs/healing_ray")) as GameObject;
					temp.transform.parent = c_game.obj.transform;
					temp.transform.localPosition = transform.localPosition;
					tripleHeal--;
				}
			}
		}
	}
}
