using UnityEngine;

/// <summary>
/// Shows a score in a new_label that it adds at start: the high score, the live static score, or,
/// in counting mode, a running figure that climbs toward score with a counter sound unless paused.
/// </summary>
public class c_score : MonoBehaviour {
	
	public static int score;
	
	new_label label;
	public bool highScore;
	public bool countingScore;
	public bool pause;
	
	public int runingScore;
	
	float time;
	int oldScore;
	public float anchor = 0.5f;
	public float size = 2600.0f;
	
	void Start()
	{
		label = gameObject.AddComponent<new_label>();
		label.ancor.x = anchor;
		label.ancor.y = 0.5f;
		label.size = size;
		oldScore = score;
		if (highScore) label.text = c_store.sStore.highScore.ToString();
		else if (countingScore) label.text = runingScore.ToString();
		else label.text = score.ToString();
	}
	
	
	void Update()
	{
		if (!countingScore)
		{
			if (oldScore != score)
			{
				label.setText(score.ToString());
				oldScore = score;
			}
		}
		else
		{
			
			if (!pause && runingScore < score)
			{
				if (time < 0.0f)
				{
					runingScore ++;
					// The step grows with size. At 11, the ++ gives 12 and the +5 gives 17, a step
					// of 6. Above 100 it adds 40 more, and so on. At most one step happens per
					// 0.01 s and per frame.
					if (runingScore>10) runingScore += 5;
					if (runingScore>100) runingScore += 40;
					if (runingScore>1000) runingScore += 100;
					if (runingScore>10000) runingScore += 1000;
					if (runingScore>100000) runingScore += 10000;
					time = 0.01f;
				}
				time -= Time.deltaTime;
				
				
				if (!load.trueCounter.isPlaying && c_store.sStore.sound)
				{
					load.trueCounter.Play();
				}
				// Overshoot from the large steps is clamped back to score, and the sound stops.
				if (runingScore >= score)
				{
					load.trueCounter.Stop();
					runingScore = score;
				}
				if (oldScore != runingScore)
				{
					label.setText(runingScore.ToString());
					oldScore = runingScore;
				}
			}
		}
	}
}
