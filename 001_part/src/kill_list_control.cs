using UnityEngine;

/// <summary>
/// Reveals sprites two at a time, every 0.08 s while the page is open or closing. It moves to the
/// next pair only when the c_numbers on the pair's second sprite reports done.
/// </summary>
public class kill_list_control : MonoBehaviour {
	
	public c_smooth_rotation rotScript;
	public GameObject[] sprite;
	float showTimer;
	int showCount;
	
	void Start ()
	{
		for(int i=0; i<sprite.Length; i++)
			sprite[i].SetActiveRecursively(false);
	}
	
	void OnEnable()
	{
		for(int i=0; i<sprite.Length; i++)
			sprite[i].SetActiveRecursively(false);
	}
	void OnDestroy()
	{
		c_numbers.second = false;
	}
	
	void Update ()
	{
		// With six sprites, the pairs are 0–1, 2–3 and 4–5, and the timer stops once showCount
		// reaches 3.
		if ((showCount*2+1 < sprite.Length && rotScript.timer == 70) || (showCount*2+1 < sprite.Length && rotScript.distAngle == 71))
			showTimer += Time.deltaTime;
		
		if (showTimer > 0.08f)
		{
			c_numbers.second = true;
			showTimer = 0;
			sprite[showCount*2].SetActiveRecursively(true);
			sprite[showCount*2+1].SetActiveRecursively(true);
			if (sprite[showCount*2+1].GetComponent<c_numbers>().done)
			{
				showCount++;
			}
		}
	}
}
