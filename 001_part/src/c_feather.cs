/*
 * Drops a feather 10 units per unit of c_mouse_orbit.dTimer1 and sways it and its tilt on the sine
 * of its height. It fades as liveTime counts down from 2 and destroys itself once liveTime goes
 * below zero.
 */
using System;
using UnityEngine;

public class c_feather : MonoBehaviour
{
    private float liveTime = 2f;
    private Vector3 oldPos;

    private void Start()
    {
        this.oldPos = this.transform.localPosition;
    }

    private void Update()
    {
        this.transform.localPosition -= new Vector3(0f, c_mouse_orbit.dTimer1 * 10f, 0f);
        // The sway is taken from oldPos, the spawn x saved in Start, so it stays within ±10 of
        // that point.
        this.transform.localPosition = new Vector3(this.oldPos.x + (Mathf.Sin(this.transform.localPosition.y / 2f) * 10f), this.transform.localPosition.y, this.transform.localPosition.z);
        this.transform.localEulerAngles = new Vector3(0f, 0f, Mathf.Sin(this.transform.localPosition.y / 2f) * 10f);
        this.liveTime -= c_mouse_orbit.dTimer1;
        this.renderer.sharedMaterial.color = new Color(1f, 1f, 1f, this.liveTime);
        if (this.liveTime < 0f)
        {
            UnityEngine.Object.DestroyImmediate(base.gameObject);
        }
    }
}
