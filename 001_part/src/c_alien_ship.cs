/*
 * Holds the ship in a static field and hides it after Start; re-enabling replays its sound and
 * animation. drop activates the game objects, retextures three skins for the current alien colour,
 * shows the level label and plays the drop sound.
 */
using UnityEngine;

public class c_alien_ship : MonoBehaviour 
{
	public static GameObject obj;
	
	void Start () 
	{
		obj = gameObject;
		animation.Play();
		gameObject.active = false;
	}
	
	void OnEnable ()
	{
		audio.Play ();
		animation.Play ();
	}
	
	void drop ()
	{
		create_alien_game.alienMomAlive = true;
		
		if (create_alien_game.obj != null)
		{
			create_alien_game.obj.SetActiveRecursively(true);
		}
		
		for (int i = 0; i < 3; i++)
		{
			// The loaded material is the shared asset, so every renderer using alienSkin0 to
			// alienSkin2 picks up the new texture.
			Material mat = Resources.Load ("Materials/alienSkin" + i) as Material;
			mat.mainTexture = Resources.Load ("Textures/oil_"+i+c_prepare_lvl.alienColor) as Texture;
		}
		
		c_level_number.timer = 0;
		c_level_number.lvltext.SetActiveRecursively(true);
		
		load.drop.Play();
	}
	
	void end ()
	{
		gameObject.active = false;
	}
	
	void Update () 
	{	
	}
}
