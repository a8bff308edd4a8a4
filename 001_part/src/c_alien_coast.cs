/*
 * Advances a shared timer by four per dTimer1 unit and stretches this bar and its texture with it.
 * This happens outside buldozer mode while the timer is below alienFinishCount - 1 or
 * load.coast_bar. The timer is then capped at alienFinishCount.
 */
using UnityEngine;

public class c_alien_coast : MonoBehaviour 
{
	public static Transform trans;
	public static Renderer rend;
	public static float timer;

	void Start () 
	{
		trans = transform;
		rend = renderer;
	}
	
	void Update () 
	{
		if (timer < c_alienend.alienFinishCount - 1 && !c_game.buldozer || timer < load.coast_bar && !c_game.buldozer)
		{
			timer += c_mouse_orbit.dTimer1*4f;
			transform.localScale = new Vector3(0.05f*timer, 1.4f, 1);
			renderer.sharedMaterial.mainTextureScale = new Vector2(0.05f*timer, 1);
			// The needle follows a parabola; at timer 10 it sits at x = -10, the lowest point of
			// its arc.
			object_mass.mas["coast_bar_needle"].transform.localPosition = new Vector3(timer*0.05f*768f - 394, c_mouse_orbit.worldCoord.y + Mathf.Pow(timer - 10, 2)/10 - 30, object_mass.mas["coast_bar_needle"].transform.localPosition.z);
		}
		if (timer > c_alienend.alienFinishCount)
		{
			timer = c_alienend.alienFinishCount;
		}
	}
}
