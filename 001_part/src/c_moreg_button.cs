/*
 * Opens the more-games window through the plugin when a click on this object is released.
 */
using UnityEngine;

public class c_moreg_button : MonoBehaviour {
    void Start () {}

    void Update () {
        if ( c_mouse_orbit.upObjName == name ) {
            PluginMessageReciever.openMoreGamesWindow("http://games-store.example/baners/moregames/androidportrait.html");
        }
    }
}
