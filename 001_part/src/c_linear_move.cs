/*
 * Moves an object along x at a fixed speed, using c_mouse_orbit's timer or Unity's frame time, and
 * destroys it once it leaves the range from destroyMin to destroyMax. A walking girl is swapped
 * for a girl_down prefab near x 38.
 */
using UnityEngine;

public class c_linear_move : MonoBehaviour
{
	public bool timer1 = true;
	public float speed = 50;
	
	public float destroyMin = -500;
	public float destroyMax = 500;
	
	void Start ()
	{
		// Adds up to 10% random speed, so 50 becomes 50 to 55.
		speed = speed + speed * Random.value / 10;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		if (name == "girl_walk")
		{
			if (transform.localPosition.x < 38)
			{
				GameObject girl = Instantiate (Resources.Load ("Prefabs/girl_down")) as GameObject;
		
			
				if (c_game.obj != null)
				{
					girl.transform.parent = c_game.obj.transform;
				}
				Destroy (gameObject);
				
			}
			
			
		}
		
		if (timer1)
		{
			transform.localPosition =  transform.localPosition + Vector3.right * c_mouse_orbit.dTimer1 * speed;
		}
		else
		{
			transform.localPosition =  transform.localPosition + Vector3.right * Time.deltaTime * speed;
		}
		if (transform.localPosition.x > destroyMax || transform.localPosition.x < destroyMin)
		{
			if (name == "dolphin")
			{
				c_game.animalsAndRestCount--;
			}
			
			DestroyImmediate (gameObject);
		}
	}
}
