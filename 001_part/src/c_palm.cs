/*
 * Drops a palmdrop from the palm when it is clicked or when the static mineTouch flag is set. It
 * attaches a defilement_palm child while load.coast_bar exceeds 1 and removes it once
 * c_alien.ningePos holds fewer than two entries.
 */
using UnityEngine;

public class c_palm : MonoBehaviour
{
    GameObject drop;
    GameObject defilement;
    public static bool mineTouch;
    bool once = true;
    void Start ()
    {
	
    }
	
    void Update ()
    {
        if((c_mouse_orbit.onceDownObjName == name && drop == null && once)
           ||(drop == null && mineTouch)){
            drop = Instantiate(Resources.Load ("Prefabs/palmdrop"), transform.localPosition, Quaternion.identity)as GameObject;
            drop.transform.parent = transform;
            // Clearing the shared flag makes one mineTouch produce a single drop.
            mineTouch = false;
            once = false;
        }

        if(c_mouse_orbit.isMouseButtonUp){
            once = true;
        }
        if(load.coast_bar > 1 && defilement == null){
            defilement = Instantiate(Resources.Load ("Prefabs/defilement_palm"))as GameObject;
            defilement.transform.parent = transform;
            defilement.transform.localPosition = new Vector3(1, 7.4f, -1);
        }
        if(c_alien.ningePos.Count < 2){
            DestroyImmediate(defilement);
        }
    }
}
