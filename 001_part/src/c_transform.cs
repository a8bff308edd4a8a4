/*
 * Makes a held button grow and tilt and then ease back on release, driven by a timer that steps by
 * c_mouse_orbit.dTimer1.
 */
using UnityEngine;

public class c_transform : MonoBehaviour {

    float timer;

    public float rotation = -20;
    public float scale = 0.6f;
    public float lockTime = 0.25f;
	
	void Start () {}
	
    /// <summary>
    /// Resets the pose and the timer so a re-enabled button starts unpressed.
    /// </summary>
    void OnEnable () {
        transform.localScale = Vector3.one;
        transform.localEulerAngles = Vector3.zero;
        timer = 0;
    }
    
	void Update () {
        // While the button is held, the timer climbs to lockTime; with the defaults that gives a
        // scale of 1 + 0.25 * 0.6 = 1.15 and a z angle of 0.25 * -20 = -5.
        if ( timer < lockTime && c_mouse_orbit.downObjName == name ) {
            
            transform.localScale = new Vector3( 1 + timer * scale, 1 + timer * scale, 1 + timer * scale );
            
            transform.eulerAngles = new Vector3( 0, 0, timer * rotation );
            
            timer += c_mouse_orbit.dTimer1;
        }
        
        if ( timer != 0 && c_mouse_orbit.downObjName != name ) {
            
            timer -= c_mouse_orbit.dTimer1;
            
            if ( timer < 0 ) timer = 0;
            
            transform.localScale = new Vector3( 1 + timer * scale, 1 + timer * scale, 1 + timer * scale );
            
            transform.eulerAngles = new Vector3( 0, 0, timer * rotation );
        }
	}
}
