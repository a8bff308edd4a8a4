/*
 * Each instance adds its own transform to the shared static trans list during Awake.
 */
using UnityEngine;
using System.Collections.Generic;

public class c_hide_move : MonoBehaviour
{
	public static List<Transform> trans = new List<Transform>();

    void Awake()
    {
		trans.Add(transform);
    }


    void Start()
    {

    }

    void Update()
    {

    }
}
