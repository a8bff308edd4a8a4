/*
 * Plays a 0.9 s torpedo loop. Frames switch every 0.1 s from 0.5 s on, and the texture resets at
 * the end.
 */
using UnityEngine;

public class c_torpeda_tutorial : MonoBehaviour 
{
	float timer;
	
	void Start ()
	{
	
	}
	
	void Update ()
	{
		timer += Time.deltaTime;
		
		if (timer > 0.9f)
		{
			timer = 0.0f;
			renderer.material.mainTextureOffset = new Vector2(0, 0);
		}
		else if (timer > 0.8f)
		{
			renderer.material.mainTextureOffset = new Vector2(0.8f, 0);
		}
		else if (timer > 0.7f)
		{
			renderer.material.mainTextureOffset = new Vector2(0.6f, 0);
		}
		else if (timer > 0.6f)
		{
			// Between 0.6 and 0.7 s, each frame pushes sideways by 500, 0 or -500, since
			// Random.Range excludes 3, and down by 900.
			rigidbody.AddForce(new Vector2(500*(1-Random.Range(0, 3)), 0));
			rigidbody.AddForce(Vector2.up*-900);
			renderer.material.mainTextureOffset = new Vector2(0.4f, 0);
		}
		else if (timer > 0.5f)
		{
			renderer.material.mainTextureOffset = new Vector2(0.2f, 0);
		}
	}
}
