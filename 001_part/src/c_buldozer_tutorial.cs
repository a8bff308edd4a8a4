/*
 * Animates a tutorial bulldozer. Engine and tick sounds loop while sound is enabled, and a fire
 * object flickers on and off at random intervals with its own sound.
 */
using UnityEngine;

public class c_buldozer_tutorial : MonoBehaviour {
	
	float fireTimer = 0.5f;
	public GameObject fire;
	public AudioSource engin;
	public AudioSource fireA;
	public AudioSource tick;
	
	void Start ()
	{
		// These sources ignore the listener volume, so pause_game, which zeroes the listener and
		// skips such sources, leaves them audible.
		engin.ignoreListenerVolume = true;
		fireA.ignoreListenerVolume = true;
		tick.ignoreListenerVolume = true;
		if (c_store.sStore.sound)
		{
			engin.Play();
			tick.Play();
			if (fire.active)
				fireA.Play();
		}
	}
	
	
	void Update ()
	{
		if (!engin.isPlaying && c_store.sStore.sound)
		{
			engin.Play();
			engin.mute = false;
			tick.Play();
			tick.mute = false;
		}
		if (fireTimer > 0)
		{
			fireTimer -= Time.deltaTime;
			if (fireTimer < 0)
			{
				// Each toggle waits 0.3 to 0.6 s, and turning fire on adds up to 1 s more: random
				// values .5 and .4 give 0.45 + 0.4 = 0.85 s.
				fireTimer = Random.value*.3f+.3f;
				fire.active = !fire.active;
				if (fire.active)
				{
					fireTimer+=Random.value*1;
					if (c_store.sStore.sound)
					{
						fireA.Play();
						fireA.mute = false;
					}
				}
				else if (c_store.sStore.sound)
				{
					fireA.Stop();
				}
			}
		}
	}
}
