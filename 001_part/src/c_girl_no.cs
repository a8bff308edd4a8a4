/*
 * Sets the static flag no when any instance is destroyed; nothing here clears it.
 */
using UnityEngine;

public class c_girl_no : MonoBehaviour
{
    public static bool no;

    private void OnDestroy()
    {
        no = true;
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
