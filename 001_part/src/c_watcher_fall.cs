/*
 * Joins c_game.obj when it exists, and starts its audio when the linked complex_anim reaches
 * column j = 6, unless it is already playing.
 */
using UnityEngine;

public class c_watcher_fall : MonoBehaviour
{
    public complex_anim anim;

    private void Start()
    {
        if (c_game.obj != null)
        {
            this.transform.parent = c_game.obj.transform;
        }
    }

    private void Update()
    {
        if (this.anim.j == 6f && !this.audio.isPlaying)
        {
            this.audio.Play();
        }
    }
}
