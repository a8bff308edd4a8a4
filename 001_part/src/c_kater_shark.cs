/*
 * Steps a shark frame every 0.2 dTimer1 units and stops timing at frame 17. The collider is on
 * from frame 3 to 13. A click or create_alien_game.obj going inactive swaps it for a dead prefab
 * and a 100-point label. OnDestroy clears skaterMonster.
 */
using UnityEngine;

public class c_kater_shark : MonoBehaviour 
{
	public float timer;
	public int currentFrame;
	int biteCount = 2;
	int reverser = 1;
	public bool second;
	public bool fed;
	
	void Start () 
	{
		if (!second)
		{
			c_alien_kill_counts.aliensWere[0]++;
		}
	}
	
	void OnDestroy () 
	{
		c_game.skaterMonster = false;
	}

	void Update () 
	{
		if (currentFrame < 17)
		{
			timer += c_mouse_orbit.dTimer1;
		}
		if (timer > 0.2f)
		{			
			currentFrame += reverser;
			
			// Trace: 0 up to 8 resets to 6 going back; 5, 4 resets to 6 going forward; 7, 8
			// repeats with biteCount 0; then 7 through 17. Frame 8 is never shown during bites.
			if (biteCount > 0)
			{
				if (currentFrame > 7)
				{
					biteCount -= 1;
					reverser *= -1;
					currentFrame = 6;
				}
			}
			
			if (second)
			{
				transform.Translate(-2.4f*transform.lossyScale.x, 0, 0);
			}
			
			if (reverser < 0 && currentFrame == 4)
			{
				currentFrame = 6;
				reverser *= -1;
			}
			
			if (currentFrame == 7)
			{
				if (second)
				{
					// The third pass through frame 7, with no bites left, plays the sound and
					// marks a second shark fed.
					if (biteCount == 0)
					{
						audio.Play ();
						fed = true;
					}
				}
			}
			
			if (currentFrame == 13)
			{
				collider.enabled = false;
			}
			
			if (currentFrame == 3)
			{
				collider.enabled = true;
			}
			
			timer = 0;
			
			// Frame n uses column n/6 and row 5 - n%6 of a three-by-six sheet; frame 8 gives
			// offset (0.333, 0.5).
			renderer.material.mainTextureOffset = new Vector2(0.33333334f*(currentFrame/6), 0.16666667f*(6 - (currentFrame%6) - 1));
		}
		
		if (create_alien_game.obj != null)
		{
			if (c_mouse_orbit.onceDownObjName == name || !create_alien_game.obj.active)
			{
				var obj = Instantiate(Resources.Load("Prefabs/kater_shark_dead")) as GameObject;
				obj.transform.localScale = transform.lossyScale;
				obj.transform.parent = c_game.obj.transform;
				obj.transform.localPosition = transform.position;
				c_alien_kill_counts.aliensWereKilled[0]++;
				obj = Instantiate(Resources.Load ("Prefabs/score_plus_label"), transform.position + Vector3.up*30 - Vector3.forward*30, Quaternion.identity) as GameObject;
				obj.GetComponent<c_number_label>().score = 100;
				DestroyImmediate(gameObject);
			}
		}
	}
}
