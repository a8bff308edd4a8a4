/*
 * Counts frames and, once per real-time second, writes the count to tfps; Start hides the object,
 * so counting waits until something reactivates it.
 */
using UnityEngine;

public class c_fps : MonoBehaviour
{
	public static GameObject obj;
	public new_label tfps;
	private float timer;
	private float frameCount;
	
    void Start()
    {
		obj = gameObject;
		gameObject.SetActiveRecursively(false);
    }

    void Update()
    {
		frameCount++;
		if(timer<=Time.realtimeSinceStartup)
		{
			timer = Time.realtimeSinceStartup+1.0f;
			tfps.setText(frameCount.ToString());
			frameCount = 0;
		}
    }
}
