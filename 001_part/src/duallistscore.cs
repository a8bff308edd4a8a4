/*
 * Keeps the score count paused until the rotating page reaches timer 70. Until then it holds
 * runingScore one below score, so counting resumes from there.
 */
using UnityEngine;

public class duallistscore : MonoBehaviour
{
	public c_smooth_rotation rotScript;
	public c_score scoreScript;
	
	void Start() {}
	
	void Update()
	{
		if (scoreScript.pause && rotScript && rotScript.timer == 70)
		{
			scoreScript.pause = false;
		}
		
		if (!scoreScript.pause && rotScript && rotScript.timer < 70 && scoreScript.runingScore != c_score.score)
		{
			scoreScript.runingScore = c_score.score - 1;
		}
	}
}
