/*
 * Plays its clip three times in order as the linked complex_anim reaches row i = 1, then 0, then
 * 4; phase keeps that order and stops after the third.
 */
using UnityEngine;

public class c_palm_drop : MonoBehaviour
{
    public complex_anim anim;
    private int phase;

    private void Start()
    {
    }

    private void Update()
    {
        if (this.anim.i == 1f && this.phase == 0)
        {
            this.audio.PlayOneShot(this.audio.clip);
            this.phase = 1;
        }
        if (this.anim.i == 0f && this.phase == 1)
        {
            this.audio.PlayOneShot(this.audio.clip);
            this.phase = 2;
        }
        if (this.anim.i == 4f && this.phase == 2)
        {
            this.audio.PlayOneShot(this.audio.clip);
            this.phase = 3;
        }
    }
}
