/*
 * On a released click, it shows the score board, plays the click sound, shows a banner at the
 * bottom and destroys the object registered as the menu.
 */
using UnityEngine;

public class c_score_button : MonoBehaviour {
    void Start () {}

    void Update () {

        if ( c_mouse_orbit.upObjName == name ) {

            c_menu.publicScoreBoard.SetActiveRecursively( true );
            
            load.counter.PlayOneShot( load.counter.clip );
            
            PluginMessageReciever.showBanner(0, PluginMessageReciever.BannerPosition.bottom);
            
            Destroy( object_mass.mas[ "menu" ] );
        }
    }
}
