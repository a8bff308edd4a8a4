/*
 * Sets up the game's shared sounds and saved state when its object starts. Start loads c_store
 * first, adds one AudioSource per clip from Resources/Sound to this GameObject and publishes each
 * through a static field. It then copies the saved score into c_score.score and applies the saved
 * sound flag to the global listener volume. OnApplicationQuit writes the store back to disk. The
 * static sources stay null until Start runs, and a second load instance would replace them.
 */
using UnityEngine;

public class load : MonoBehaviour {
	private UnityEngine.Object[] prefabs;
	public static bool tutorial =false;
	public static bool oneShoot = false;
	public static int coast_bar = 0;
	public static int cheatMode = 0;
	public static bool devMenu = false;
    public static AudioSource test;
    public static AudioSource shipD;
	public static AudioSource blow;
	public static AudioSource counter;
	public static AudioSource trueCounter;
	public static AudioSource trueZero;
    public static AudioSource alienSuck;
    public static AudioSource serferBlow;
	public static AudioSource listSound;
    public static AudioSource drop;
    public static AudioSource dolphine;
    // Use this for initialization
	void Start () {
		// Must come first, because the score copy and sound check below read the store it loads.
		c_store.fOpen();
        test = gameObject.AddComponent<AudioSource>();
        test.clip = Resources.Load("Sound/rocket_brrrdchh") as AudioClip;
        test.playOnAwake = false;
        shipD = gameObject.AddComponent<AudioSource>();
        shipD.clip = Resources.Load("Sound/ship_babah") as AudioClip;
        shipD.playOnAwake = false;
		blow = gameObject.AddComponent<AudioSource>();
		blow.clip = Resources.Load("Sound/Blow") as AudioClip;
		blow.playOnAwake = false;
		counter = gameObject.AddComponent<AudioSource>();
		counter.clip = Resources.Load("Sound/counter") as AudioClip;
		counter.playOnAwake = false;
		// Same clip as counter, but this one and trueZero ignore the listener volume, so they
		// play even while the listener is at 0.
		trueCounter = gameObject.AddComponent<AudioSource>();
		trueCounter.clip = Resources.Load("Sound/counter") as AudioClip;
		trueCounter.playOnAwake = false;
		trueCounter.ignoreListenerVolume = true;
		trueZero = gameObject.AddComponent<AudioSource>();
		trueZero.clip = Resources.Load("Sound/scores_zero") as AudioClip;
		trueZero.playOnAwake = false;
		trueZero.ignoreListenerVolume = true;
        alienSuck = gameObject.AddComponent<AudioSource>();
        alienSuck.clip = Resources.Load("Sound/oilNyam") as AudioClip;
        alienSuck.playOnAwake = false;
        // Scales with the listener volume, so this source plays at one fifth of it.
        alienSuck.volume = 0.2f;
        serferBlow = gameObject.AddComponent<AudioSource>();
        serferBlow.clip = Resources.Load("Sound/serferBlow") as AudioClip;
        serferBlow.playOnAwake = false;
		listSound = gameObject.AddComponent<AudioSource>();
		listSound.clip = Resources.Load("Sound/list") as AudioClip;
		listSound.ignoreListenerVolume = true;
		listSound.playOnAwake = false;
        drop = gameObject.AddComponent<AudioSource>();
        drop.clip = Resources.Load("Sound/nyoh_plum") as AudioClip;
        drop.playOnAwake = false;
        dolphine = gameObject.AddComponent<AudioSource>();
        dolphine.clip = Resources.Load("Sound/dolphin_plum") as AudioClip;
        dolphine.playOnAwake = false;
        // Together with ignoreListenerVolume, this source keeps playing at 0.1 even when the
        // listener is muted.
        dolphine.volume = 0.1f;
        dolphine.ignoreListenerVolume = true;
        c_score.score = c_store.sStore.score;
	
	
		
		// Muting the listener silences every source except those with ignoreListenerVolume.
		// listSound is one of those, so it is zeroed by hand, while trueCounter, trueZero and
		// dolphine keep playing.
		if (!c_store.sStore.sound)
		{
			listSound.volume = 0f;
			AudioListener.volume = 0;
		}
		else 
		{
			listSound.volume = 1;
			AudioListener.volume = 1;
		}
		
	
	}
	/// <summary>
	/// Saves sStore, including any changes made during play.
	/// </summary>
	void OnApplicationQuit() {
		c_store.fSave();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
