/*
 * Returns from play to the menu when a click on this object is released, or on Escape or the Menu
 * key while the game isn't paused. It hides the level text and game objects, pauses the alien
 * ship, saves the store and spawns the menu prefab. It also records each game audio source's time
 * and playing state in static lists before deactivating the game.
 */
using System.Collections.Generic;
using UnityEngine;

public class c_menu_button : MonoBehaviour {

    public GameObject GO;
    /// <summary>
    /// Set when a press starts on this object and cleared on any mouse release, so a release
    /// triggers only if the press also began here.
    /// </summary>
    bool once;

    public static List<float> tempnumbers = new List<float>();
    public static List<bool> tempBools = new List<bool>();

    public static AudioSource[] tempAudio;

    void Start () {}

    void Update () {
        
        if (c_mouse_orbit.onceDownObjName == name) once = true;

        if (( c_mouse_orbit.upObjName == name && once ) || ( Input.GetKeyDown( KeyCode.Escape ) && !pause_game.pause && collider.enabled ) || (Input.GetKeyDown(KeyCode.Menu) && !pause_game.pause)) {

            c_game.isPlay = false;

            c_level_number.lvltext.SetActiveRecursively( false );

            // Pushes each tracked transform 1000 units back along local z to hide it; null entries
            // are removed and i is stepped back, so the entry that shifts into slot i isn't
            // skipped.
            for ( int i = 0; i < c_hide_move.trans.Count; i ++ ) {
                if ( c_hide_move.trans[i] != null ) {
                    c_hide_move.trans[i].localPosition -= Vector3.forward * 1000;

                } else { c_hide_move.trans.RemoveAt(i); i--; }
            }
            
            if ( c_alien_ship.obj.active ) {
                c_alien_ship.obj.animation[ "alienplateanim" ].speed = 0f;
                c_alien_ship.obj.renderer.enabled = false;
                c_alien_ship.obj.audio.Pause();
            }
            
            c_store.fSave();
            
            Instantiate( Resources.Load("Prefabs/menu") );

            if ( c_game.obj != null ) {
                
                tempAudio = c_game.obj.GetComponentsInChildren <AudioSource>();
                
                // Both lists are appended to in the order the sources are returned, so entry i in
                // each list follows tempAudio[i].
                for ( int i = 0; i < tempAudio.Length; i++  ) {
                    tempnumbers.Add( tempAudio[i].time );
                    tempBools.Add( tempAudio[i].isPlaying );
                }
                
                c_game.obj.SetActiveRecursively( false );
                
                c_bgm.reggy.volume = 1f;
            }
            
            if ( GO != null ) Destroy(GO);

            // Squashes the coast to 0.8 on y for the menu; the play button stretches it back to
            // 1.4.
            object_mass.mas["coast"].transform.localScale = new Vector3(1f, 0.8f, 1f);
            
            load.counter.PlayOneShot(load.counter.clip);
       }
       
       // This runs after the check above, so a release on this object in this frame is handled
       // before the flag clears.
       if ( c_mouse_orbit.isMouseButtonUp ) once = false;
        
    }
}
