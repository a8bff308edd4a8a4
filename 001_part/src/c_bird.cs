/*
 * Bursts a bird when the tapped name in c_mouse_orbit.onceDownObjName equals this object's name:
 * it spawns three feathers, big or small by the big flag, then destroys itself, and OnDestroy
 * lowers the shared c_game.animalsAndRestCount.
 */
using System;
using UnityEngine;

public class c_bird : MonoBehaviour
{
    public bool big = true;

    private void OnDestroy()
    {
        c_game.animalsAndRestCount--;
    }

    private void Start()
    {
    }

    private void Update()
    {
        if (c_mouse_orbit.onceDownObjName == base.name)
        {
            for (int n = 0; n < 3; n++)
            {
                GameObject feather;
                if (this.big)
                {
                    feather = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/feather_big")) as GameObject;
                }
                else
                {
                    feather = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/feather_small")) as GameObject;
                }
                // Feathers land at a random x within ±10 of the bird and stack upward: n = 0, 1, 2
                // gives y offsets of 25, 30 and 35.
                feather.transform.localPosition = this.transform.localPosition + new Vector3(UnityEngine.Random.value * 20f - 10f, 5 * n + 25, 0f);
            }
            UnityEngine.Object.DestroyImmediate(base.gameObject);
        }
    }
}
