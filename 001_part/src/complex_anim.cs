/*
 * Plays a sprite sheet by moving the texture offset over a grid of frameMas.x columns (j) by
 * frameMas.y rows (i). After each delay it draws the current cell, then steps i and rolls over
 * into the next column, wrapping j at the last column. timer1 picks c_mouse_orbit.dTimer1 or
 * Time.deltaTime as the clock. With free off, frames are counted up to frame_quantity, which ends
 * the run.
 */
using System;
using UnityEngine;

public class complex_anim : MonoBehaviour
{
    private float timer;
    public float delay = 0.15f;
    public int frameCount;
    public float frame_quantity = 2f;
    public Vector2 frameMas;
    public bool reverceY;
    public bool pingPong;
    public bool autoDestroy;
    public bool autoHide;
    public bool YX;
    public float i;
    public float j;
    public bool timer1 = true;
    public bool free = true;

    private void Start()
    {
        if (!this.reverceY)
        {
            // Without reverceY, rows are read from the highest index, frameMas.y - 1, downward.
            this.i = this.frameMas.y - 1f;
        }
        // Starting timer at delay makes the first frame draw on the first Update with any elapsed
        // time, not after a full delay.
        this.timer = this.delay;
    }

    private void Update()
    {
        if (this.timer1)
        {
            this.timer += c_mouse_orbit.dTimer1;
        }
        else
        {
            this.timer += Time.deltaTime;
        }
        if (this.timer > this.delay)
        {
            if (!this.YX)
            {
                // The offset is (j / columns, i / rows): with frameMas (4, 2), j = 2 and i = 1 it
                // is (0.5, 0.5).
                this.renderer.material.mainTextureOffset = new Vector2(1f / this.frameMas.x * this.j, 1f / this.frameMas.y * this.i);
            }
            else
            {
                // YX swaps the axes and mirrors both, so i drives x from the far end and j drives
                // y from the far end.
                this.renderer.material.mainTextureOffset = new Vector2(1f / this.frameMas.y * ((this.frameMas.y - 1f) - this.i), 1f / this.frameMas.x * ((this.frameMas.x - 1f) - this.j));
            }
            if (this.reverceY)
            {
                this.i += 1f;
                if (this.i == this.frameMas.y)
                {
                    this.i = 0f;
                    this.j += 1f;
                    if (this.j == this.frameMas.x)
                    {
                        this.j = 0f;
                    }
                }
            }
            else
            {
                this.i -= 1f;
                if (this.i < 0f)
                {
                    this.i = this.frameMas.y - 1f;
                    this.j += 1f;
                    if (this.j == this.frameMas.x)
                    {
                        this.j = 0f;
                    }
                }
            }
            this.timer = 0f;
            // Once frameCount reaches frame_quantity, the object is hidden with the count reset
            // and the frame left in place, or destroyed, or rewound to its first frame.
            if (!this.free)
            {
                this.frameCount += 1;
                if (this.frameCount >= this.frame_quantity)
                {
                    if (this.autoHide)
                    {
                        base.gameObject.SetActiveRecursively(false);
                        this.frameCount = 0;
                    }
                    else if (this.autoDestroy)
                    {
                        UnityEngine.Object.DestroyImmediate(base.gameObject);
                    }
                    else
                    {
                        this.frameCount = 0;
                        if (this.reverceY)
                        {
                            this.i = 0f;
                        }
                        else
                        {
                            this.i = this.frameMas.y - 1f;
                        }
                        this.j = 0f;
                    }
                }
            }
        }
    }
}
