using UnityEngine;

public class play_on : MonoBehaviour {
	public float delay=0;
	public bool onEnable=false;
	public bool onStart=true;
	// Use this for initialization
	void OnEnable () {
		// Each enable replays the clip, not just the first one.
		if (onEnable) audio.Play ();		
	}
	void Start () {
		if (onStart) audio.Play();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
