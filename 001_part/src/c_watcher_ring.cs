/*
 * Plays the audio clip once each time simple_anim reaches frame 10, and rearms when the frame
 * moves on.
 */
using UnityEngine;

public class c_watcher_ring : MonoBehaviour
{
    public simple_anim anim;
    bool once = true;

    void Start ()
    {
	
    }
	
    void Update ()
    {
        if(anim.i == 10 && once){
            audio.PlayOneShot(audio.clip);
            once = false;
        }
        if(anim.i != 10){
            once = true;
        }
    }
}
