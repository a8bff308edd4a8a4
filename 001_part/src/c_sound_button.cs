/*
 * Toggles sound on a released click by saving the store, flipping the sound flag, setting the
 * volumes to 0 or 1 and showing the opposite button. Its release also ends a press sequence that
 * opens a developer menu.
 */
using UnityEngine;

public class c_sound_button : MonoBehaviour {
    void Start () {}
	
	void Update () {
        
        if ( c_mouse_orbit.upObjName == name ) {
            c_store.fSave();
            
            // At counter 4 the developer menu opens once, because the devMenu flag blocks a second
            // copy, and it is parented under the menu object.
            if ( load.cheatMode == 4 && !load.devMenu ) {
                
                load.devMenu = true;
                
                GameObject devMenu = Instantiate( Resources.Load( "Prefabs/devMenu" ) ) as GameObject;
                
                devMenu.transform.parent = object_mass.mas[ "menu" ].transform;
            }
            
            if ( c_store.sStore.sound ) {
                
                object_mass.mas[ "sound_off" ].active = true;
                
                c_store.sStore.sound = false;
                
                // Both the list sound and the global listener are muted, so every source that heeds
                // the listener goes silent.
                load.listSound.volume = 0f;

                AudioListener.volume = 0;
                
            } else {
                
                object_mass.mas[ "sound_on" ].active = true;

                c_store.sStore.sound = true;
                
                AudioListener.volume = 1;
                
                load.listSound.volume = 1f;

            }

            gameObject.active = false;
            
            load.counter.PlayOneShot(load.counter.clip);

        }

        // A press here moves the counter from 1 or 2 to 2; other values reset it to 0, except 4,
        // which stays so this press keeps the finished sequence.
        if ( c_mouse_orbit.downObjName == name ) {
            if ( load.cheatMode == 1 || load.cheatMode == 2) load.cheatMode = 2;
            else if (load.cheatMode != 4) load.cheatMode = 0;
        }
	}
}
