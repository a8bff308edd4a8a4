/*
 * Three finger states, non, stop and clik, with values 0 to 2.
 */
using UnityEngine;

public enum fingerAction
{
    non,
    stop,
    clik
}
