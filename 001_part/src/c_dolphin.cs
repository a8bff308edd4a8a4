/*
 * Plays a dolphin sprite that steps one frame every 0.15 time units, counted on
 * c_mouse_orbit.dTimer1 or on Time.deltaTime as timer1 picks. Its counter i walks a ten-frame
 * cycle, flips visibility once per cycle and plays a splash sound while visible. A tap while
 * visible is remembered, and in a fitting frame the dolphin is replaced by a dance prefab that
 * copies its position, scale and direction.
 */
using System;
using UnityEngine;

public class c_dolphin : MonoBehaviour
{
    private float timer;
    public bool tap;
    public bool timer1 = true;
    private bool soundReset = true;
    private int i = 7;

    private void Start()
    {
        base.name = "dolphin";
        if (this.transform.localScale.x < 0f)
        {
            // A negative x scale means a mirrored sprite, so the speed on c_linear_move is flipped
            // to match it.
            base.GetComponent<c_linear_move>().speed *= -1f;
        }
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
        if (c_mouse_orbit.onceDownObjName == base.name && this.renderer.enabled)
        {
            this.tap = true;
        }
        if (this.timer > 0.15f)
        {
            // i counts 7, 6, … 0, then 9, 8, …; each time it reaches 9, once every ten ticks,
            // visibility flips and soundReset rearms the sound played at i = 3.
            if (this.i == 9)
            {
                this.soundReset = true;
                this.renderer.enabled = !this.renderer.enabled;
            }
            if (this.i == 3 && this.soundReset && this.renderer.enabled && c_store.sStore.sound)
            {
                load.dolphine.PlayOneShot(load.dolphine.clip);
                this.soundReset = false;
            }
            // A stored tap waits for a frame window: while hidden only at i from 0 to 6, while
            // visible only at i from 6 to 9.
            if ((this.tap && this.i < 7 && !this.renderer.enabled) || (this.tap && this.i > 5 && this.renderer.enabled))
            {
                GameObject dance;
                if (this.timer1)
                {
                    dance = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/dolphin_dance")) as GameObject;
                }
                else
                {
                    dance = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/dolphin_danceTutorial")) as GameObject;
                }
                if (c_game.obj != null)
                {
                    dance.transform.parent = c_game.obj.transform;
                }
                // When list01.obj exists it is the parent, overriding c_game.obj, and the dance
                // loses its c_ondestroy_func component.
                if (list01.obj != null)
                {
                    dance.transform.parent = list01.obj.transform;
                    UnityEngine.Object.DestroyImmediate(dance.GetComponent<c_ondestroy_func>());
                }
                dance.transform.localPosition = this.transform.localPosition;
                dance.transform.localScale = this.transform.localScale;
                if (this.timer1)
                {
                    dance.name = "dolphin";
                }
                if (this.transform.localScale.x < 0f)
                {
                    dance.GetComponent<c_linear_move>().speed *= -1f;
                }
                UnityEngine.Object.Destroy(base.gameObject);
            }
            this.renderer.material.mainTextureOffset = new Vector2(0f, 0.1f * this.i);
            this.i--;
            if (this.i < 0)
            {
                this.i = 9;
            }
            this.timer = 0f;
        }
    }
}
