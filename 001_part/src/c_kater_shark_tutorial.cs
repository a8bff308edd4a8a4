/*
 * Steps a shark sprite sheet every 0.2 s. Frames run up to 7, then bounce between 6 and 4
 * biteCount times as a bite, and the timer stops once frame 17 is reached.
 */
using UnityEngine;

public class c_kater_shark_tutorial : MonoBehaviour {
	
	public float timer;
	public int currentFrame;
	public int biteCount = 2;
	public int reverser = 1;
	
	void Start () 
	{
	}
	
	void Update ()
	{
		if (currentFrame < 17)
		timer += Time.deltaTime;
		
		if (timer > 0.2f)
		{
			currentFrame += reverser;
			if (biteCount > 0 && currentFrame > 7)
			{
				biteCount --;
				reverser *= -1;
				currentFrame = 6;
			}
			if (reverser < 0 && currentFrame == 4)
			{
				currentFrame = 6;
				reverser *= -1;
			}
			timer = 0;
			// Six frames per column: frame 7 gives the offset (1/3, 4/6).
			renderer.material.mainTextureOffset = new Vector2((float)(currentFrame/6)/3, (float)(6-currentFrame%6-1)/6);
		}
	}
}
