/*
 * Blinks a watcher sprite parented under c_watcher_tower.tower, stepping through four texture
 * offsets on c_mouse_orbit.dTimer1. The static bumpAccess is shared: Start sets it, OnDestroy
 * clears it, and a watcher that finds it cleared destroys itself in Update. When load.coast_bar is
 * above 15, the first blink frame turns the watcher into a ring.
 */
using System;
using UnityEngine;

public class c_watcher : MonoBehaviour
{
    private float watchTimer;
    public GameObject ring;
    public static GameObject globRing;

    private void OnDestroy()
    {
        c_watcher_tower.bumpAccess = false;
    }

    private void Start()
    {
        this.transform.parent = c_watcher_tower.tower;
        // The next blink comes 0–30 s away. Once it runs out, frames change at -0.25, -0.5 and
        // -0.75; the last holds until -2, then it resets.
        this.watchTimer = UnityEngine.Random.value * 30f;
        c_watcher_tower.bumpAccess = true;
    }

    private void Update()
    {
        if (!c_watcher_tower.bumpAccess)
        {
            UnityEngine.Object.Destroy(base.gameObject);
        }
        this.watchTimer -= c_mouse_orbit.dTimer1;
        // At coast_bar 15 any blink more than 2 time units away is pulled in to 2.
        if (load.coast_bar == 15 && this.watchTimer > 2f)
        {
            this.watchTimer = 2f;
        }
        if (this.watchTimer < -2f)
        {
            this.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
            this.watchTimer = UnityEngine.Random.value * 30f;
        }
        else if (this.watchTimer < -0.75f)
        {
            this.renderer.material.mainTextureOffset = new Vector2(0.75f, 0f);
        }
        else if (this.watchTimer < -0.5f)
        {
            this.renderer.material.mainTextureOffset = new Vector2(0.5f, 0f);
        }
        else if (this.watchTimer < -0.25f)
        {
            this.renderer.material.mainTextureOffset = new Vector2(0.25f, 0f);
            // Past 15 the watcher is replaced by a copy of ring, placed at its position moved by
            // (-10, 4) and kept in the static globRing.
            if (load.coast_bar > 15)
            {
                globRing = UnityEngine.Object.Instantiate(this.ring) as GameObject;
                globRing.transform.parent = c_watcher_tower.tower;
                globRing.transform.localPosition = this.transform.localPosition;
                globRing.transform.localPosition += new Vector3(-10f, 4f, 0f);
                UnityEngine.Object.DestroyImmediate(base.gameObject);
            }
        }
    }
}
