using UnityEngine;

public class c_bgm : MonoBehaviour {
	/// <summary>
	/// Static so other scripts can start and stop the music.
	/// </summary>
	public static AudioSource reggy;
	// Use this for initialization
	void Start () {
		reggy = gameObject.AddComponent<AudioSource>();
        reggy.clip = Resources.Load("Sound/reggy1mono") as AudioClip;
		// Plays only when called; ignores the listener volume.
		reggy.playOnAwake = false;
		reggy.loop = true;
		reggy.ignoreListenerVolume = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
