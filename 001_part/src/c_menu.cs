/*
 * Sets up the menu: it shows a top banner, publishes the score board for Escape handling, adds a
 * dev menu in dev mode and shows only the music and sound buttons that match the stored settings.
 */
using UnityEngine;

public class c_menu : MonoBehaviour
{
	public GameObject scoreBoard;
	public static GameObject publicScoreBoard;
	
	// Use this for initialization
	void Start ()
	{
		PluginMessageReciever.showBanner(0, PluginMessageReciever.BannerPosition.top);

	
		if (scoreBoard != null)
		{
			// Kept static so that every menu instance's Escape handling reaches the same board.
			publicScoreBoard = scoreBoard;
		}
		if (load.devMenu)
		{
		GameObject devMenu = Instantiate (Resources.Load ("Prefabs/devMenu")) as GameObject;
		devMenu.transform.parent = transform;
		}
		
		
		disable_on_start.enable = false;
	
		object_mass.mas	["coast"].active = true;
		object_mass.mas	["coast_wave"].active = true;
		
		// Hides the opposite button, so enabled music leaves only music_on visible.
		if (c_store.sStore.music) object_mass.mas ["music_off"].active = false; else  object_mass.mas ["music_on"].active = false;
		if (c_store.sStore.sound) object_mass.mas ["sound_off"].active = false; else  object_mass.mas ["sound_on"].active = false;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			if (publicScoreBoard.active)
			{
				publicScoreBoard.SetActiveRecursively (false);
			}
			else
			{
				PluginMessageReciever.askUserAboutExit();
			}
		}
		
		if (load.cheatMode == 0)
		{
			if (c_mouse_orbit.onceDownObjName == "music_on" || c_mouse_orbit.onceDownObjName == "music_off")
			{
				load.cheatMode = 1;
			}
		}
	}
}
