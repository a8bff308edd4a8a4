/*
 * Closes a rotating page. Once the page is open at timer 70, a release, Escape or Menu turns it
 * out in the drag direction, unless a press began during opening. It may show an interstitial, and
 * it destroys the object at timer 71.
 */
using UnityEngine;

public class kill_list : MonoBehaviour {
	
	public c_smooth_rotation rotateScript;
	bool mouseIsDown = false;
	
	public bool random = true;
	
	public static float time = -120.0f;		// для проигрывания межстраничной рекламы, 2 минуты
	public int interstitialZoneIndex = -1;
	
	void Start ()
	{
	
	}
	
	bool once = true;
	 void Update ()
	{
		if (once)
		{
			once = false;
			load.listSound.PlayOneShot(load.listSound.clip);
		}
		// A press made while the page is still opening blocks closing until the button is
		// released.
		if (c_mouse_orbit.isMouseButtonDown && rotateScript.timer < 70)
		{
			mouseIsDown = true;
		}
		if ( !mouseIsDown 
			&&
			(
				(c_mouse_orbit.isMouseButtonUp && rotateScript.timer == 70) || 
				(!mouseIsDown && Input.GetKeyDown(KeyCode.Escape) && rotateScript.timer == 70) ||
			    (!mouseIsDown && Input.GetKeyDown(KeyCode.Menu) && rotateScript.timer == 70)
			)
		   )
		{
			// если список закрывается
			// и если данная страница имеет индекс, а также если с последнего показа прошло 2 минуты		
			if (interstitialZoneIndex > -1 && Time.time - time > 120.0f)
			{
				// Because time starts at -120, the first close can show one at once: at Time.time
				// 5, 5 + 120 = 125, which is over 120.
				PluginMessageReciever.showInterstitialScreen(interstitialZoneIndex);
				time = Time.time;
			}
			
			
			load.listSound.PlayOneShot(load.listSound.clip);
			// Setting distAngle to 71 starts the turn out; kill_list_control reads the same value.
			rotateScript.distAngle = 71;
			
			
			if (!Input.GetKeyDown(KeyCode.Escape))
			{
				if (c_mouse_orbit.startMousePositionX < c_mouse_orbit.curentMousePositionX)
					rotateScript.speed = 80;
				else rotateScript.speed = -80;
			}
			else
			{
				rotateScript.speed = 80;
			}
			
			print (c_mouse_orbit.startMousePositionX);
			print (c_mouse_orbit.curentMousePositionX);
		}
		if (c_mouse_orbit.isMouseButtonUp)
		{
			mouseIsDown = false;
		}
		
		if (rotateScript.timer == 71)
			DestroyImmediate(gameObject);
	}
}
