using UnityEngine;

/// <summary>
/// Counts a label up to one alien type's kill total, shown as "*killed / total", one step every
/// 0.08 s with a counter sound. It raises done on arrival, so kill_list_control can reveal the next
/// row.
/// </summary>
public class c_numbers : MonoBehaviour {
	
	public int type;
	GameObject numberMas;
	int oldScore;
	public static bool second = false;
	public bool done = false;
	
	public new_label label;
	public float indent=26.0f;
	
	
	// Use this for initialization
	void Start () {
		if (label != null)
		{
			label.setText("*0 / "+c_alien_kill_counts.aliensWere[type]);
		}
		buildFunc();
	}
	
	
	void OnEnable()
	{
		// kill_list_control sets second while it reveals rows, so a row with zero kills is done at
		// once and plays its sound.
		if (c_alien_kill_counts.aliensWereKilled[type] == 0 && second)
		{
			done = true;
			if (c_store.sStore.sound)
			{
				load.trueZero.PlayOneShot(load.trueZero.clip);
			}
		}
	}
	
	float time = 0.08f;
	void buildFunc ()
	{
	}
	// Update is called once per frame
	
	void Update () {
		
		if (oldScore < c_alien_kill_counts.aliensWereKilled[type])
		{
			if (time < 0.0f)
			{
				oldScore ++;
				time = 0.08f;
				if (c_store.sStore.sound)
				{
					load.trueCounter.Play();
				}
			}
			time -= Time.deltaTime;
			if (oldScore >= c_alien_kill_counts.aliensWereKilled[type])
			{
				done = true;
				oldScore = c_alien_kill_counts.aliensWereKilled[type];
			}
			label.setText("*"+oldScore+" / "+c_alien_kill_counts.aliensWere[type]);
		}
	}
}
