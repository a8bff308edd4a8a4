/*
 * Waits until the killlist object is gone, then sets c_mouse_orbit.timerState to 1 and destroys
 * itself. Its destruction calls c_prepare_lvl.func.
 */
using UnityEngine;

public class c_dual_list_controller : MonoBehaviour
{
    public GameObject killlist;
    bool quit;

	void Start ()
    {
	    
	}

    void OnDestroy()
    {
        // During application shutdown OnApplicationQuit sets quit first, so func is not called
        // then.
        if (!quit)
        {
            c_prepare_lvl.func();
        }
    }
	
	void Update ()
    {
        if (killlist == null)
        {
            c_mouse_orbit.timerState = 1;
            DestroyImmediate(gameObject);
        }
	}

    void OnApplicationQuit()
    {
        quit = true;
    }
}
