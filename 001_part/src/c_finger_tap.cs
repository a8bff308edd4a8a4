/*
 * Shows a tap hint. When another script sets the static tap flag, the texture shows the pressed
 * frame at offset (0, 0) for 0.3 s, then returns to the raised frame at (0, 0.5) and clears the
 * flags.
 */
using UnityEngine;

public class c_finger_tap : MonoBehaviour 
{
	public static bool tap;
	public static bool down;
	
	public static Transform trans;
	
	float timer;
	
	void Start()
	{
		trans = transform;
	}
	
	void OnDestroy()
	{
		// The statics outlive this object, so clearing them here keeps an old tap from firing on
		// the next instance.
		tap = false;
		down = false;
	}
	
	void Update()
	{
		if (tap && timer == 0)
		{
			timer = 0.3f;
			renderer.material.mainTextureOffset = new Vector2(0, 0);
			down = true;
		}
		
		if (renderer.material.mainTextureOffset.y > 0 && down)
		{
			renderer.material.mainTextureOffset = new Vector2(0, 0);
		}
		
		if (renderer.material.mainTextureOffset.y == 0 && !down)
		{
			renderer.material.mainTextureOffset = new Vector2(0, 0.5f);
		}
		
		if (timer > 0)
		{
			timer -= Time.deltaTime;
			if (timer <= 0)
			{
				timer = 0;
				tap = false;
				down = false;
				renderer.material.mainTextureOffset = new Vector2(0, 0.5f);
			}
		}
	}
}
