/*
 * Component whose Start and Update are both empty, doing no work.
 */
using UnityEngine;

public class c_game_obj_mas : MonoBehaviour
{
    void Start()
    {
		
    }

    void Update()
    {
		
    }
}
