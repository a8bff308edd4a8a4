/*
 * Toggles music on a released click: it saves the store, flips the music flag, stops or starts the
 * background music and shows the opposite button in place of this one.
 */
using UnityEngine;

public class c_music_button : MonoBehaviour {

    void Start () {}
	
	
	void Update () {
        
        if ( c_mouse_orbit.upObjName == name ) {
            
            c_store.fSave();
            
            if ( c_store.sStore.music ) {

                object_mass.mas[ "music_off" ].active = true;

                c_store.sStore.music = false;

                c_bgm.reggy.Stop();
            }
            
            else {
                object_mass.mas[ "music_on" ].active = true;

                c_store.sStore.music = true;

                c_bgm.reggy.Play();

            }

            gameObject.active = false;
            
            load.counter.PlayOneShot( load.counter.clip );
        }

        // A press here moves the cheat counter from 3 or 4 to 4 and resets it to 0 otherwise.
        if ( c_mouse_orbit.downObjName == name ) {
            if ( load.cheatMode == 3 || load.cheatMode == 4) load.cheatMode = 4;
            else load.cheatMode = 0;
        }
	}
}
