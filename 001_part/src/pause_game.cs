using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Pauses the game for as long as this object exists. Start freezes every rigidbody and saves its
/// velocity, pauses playing sounds, zeroes the listener volume, and stops ray shooting and the
/// alien ship animation. OnDestroy undoes each of these steps. Sounds named bgm, or ones that
/// ignore listener volume, keep playing.
/// </summary>
public class pause_game : MonoBehaviour {
	
	public static bool pause;
	float volume;
	Dictionary<int, Vector3> tempVelocity = new Dictionary<int, Vector3>();
	
	public bool tutorial = true;
	
	void Start () {
		c_mouse_orbit.rayShooting = false;
		c_mouse_orbit.timerState = 0;
		
		Rigidbody[] m = (Rigidbody[])FindObjectsOfType(typeof(Rigidbody));
		for(int i=0; i<m.Length; i++)
		{
				// Velocities are keyed by instance ID, so OnDestroy can give each body back its
				// own.
				tempVelocity.Add(m[i].GetInstanceID(), m[i].velocity);
				m[i].isKinematic = true;
		}
		AudioSource[] tempMusic = (AudioSource[])FindObjectsOfType(typeof(AudioSource));
		for (int i=0; i<tempMusic.Length; i++)
		{
			if (tempMusic[i].name != "bgm" && tempMusic[i].isPlaying && !tempMusic[i].ignoreListenerVolume)
			{
				tempMusic[i].mute = true;
				tempMusic[i].Pause();
			}
		}
		pause = true;
		volume = AudioListener.volume;
		AudioListener.volume = 0;
		
		if (tutorial) load.tutorial = true;
		
		if (c_alien_ship.obj != null && c_alien_ship.obj.active)
		{
			c_alien_ship.obj.animation["alienplateanim"].speed = 0;
		}
	}
	void OnDestroy()
	{
		if (c_alien_ship.obj != null && c_alien_ship.obj.active)
		{
			c_alien_ship.obj.animation["alienplateanim"].speed = 1;
		}
		
		c_mouse_orbit.rayShooting = true;
		Vector3 tempV = new Vector3();
		c_mouse_orbit.timerState = 1;
		Rigidbody[] m = (Rigidbody[])FindObjectsOfType(typeof(Rigidbody));
		for(int i=0; i<m.Length; i++)
		{
			// Bodies named anchor stay kinematic after the pause.
			if (m[i].name != "anchor")
			{
				m[i].isKinematic = false;
				if (tempVelocity.TryGetValue(m[i].GetInstanceID(), out tempV)) m[i].velocity = tempV;
			}
		}
		AudioSource[] tempMusic = (AudioSource[])FindObjectsOfType(typeof(AudioSource));
		for (int i=0; i<tempMusic.Length; i++)
		{
			// Sources are picked by their mute flag, which Start set on each one it paused.
			if (tempMusic[i].name != "bgm" && tempMusic[i].mute)
			{
				tempMusic[i].mute = false;
				tempMusic[i].Play();
			}
		}
		// Restores the volume saved in Start, so a pause that started at half volume ends at half
		// volume.
		AudioListener.volume = volume;
		load.tutorial = false;
		pause = false;
	}
	
	
	void Update () {
	
	}
}
