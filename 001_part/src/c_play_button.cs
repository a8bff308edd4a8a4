/*
 * Starts or resumes play on a released click by removing the menu, optionally clearing the store,
 * saving, restoring the alien ship and reactivating the game or instantiating a new one. Music
 * drops to 0.1 and the coast returns to 1.4, which undoes the menu button's settings.
 */
using UnityEngine;

public class c_play_button : MonoBehaviour {

    public GameObject game;
    public GameObject menuOrOther;
    public bool reset;


    void Start () {}
	
	void Update () {
        
        // A press here moves the cheat counter from 2 or 3 to 3, and any other value resets it to
        // 0.
        if ( c_mouse_orbit.downObjName == name ) {
            if ( load.cheatMode == 2 || load.cheatMode == 3) load.cheatMode = 3;
            else load.cheatMode = 0;
        }
        
        if ( c_mouse_orbit.upObjName == name ) {
            
            if ( menuOrOther != null ) DestroyImmediate( menuOrOther );
            
            if ( reset ) c_prepare_lvl.clearStore();
            
            c_store.fSave();
            
            if ( c_alien_ship.obj.active ) {
                c_alien_ship.obj.animation[ "alienplateanim" ].speed = 1f;
                c_alien_ship.obj.renderer.enabled = true;
                c_alien_ship.obj.audio.Play();
            }

            if ( c_game.obj != null ) {
                
                c_game.obj.SetActiveRecursively( true );
                
                // The level text is shown again unless the timer equals exactly 5.
                if ( c_level_number.timer != 5f )c_level_number.lvltext.SetActiveRecursively( true );

                for ( int i = 0; i < 3; i++ ) {
                    
                    // Reapplies the three alien skins; for example, alienSkin1 gets Textures/oil_1
                    // followed by alienColor.
                    Material mat = Resources.Load( "Materials/alienSkin" + i ) as Material;
                    
                    mat.mainTexture = Resources.Load( "Textures/oil_" + i + c_prepare_lvl.alienColor ) as Texture;
                }

            } else Instantiate( game );
            
            load.counter.PlayOneShot(load.counter.clip);
            
            c_bgm.reggy.volume = 0.1f;
            
            object_mass.mas[ "coast" ].transform.localScale = new Vector3( 1f, 1.4f, 1f );
            
       }
        
	}
}
