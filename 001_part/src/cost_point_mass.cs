using UnityEngine;
using System.Collections.Generic;

public class cost_point_mass : MonoBehaviour {
	
	public static Dictionary <string,Vector3> coastCoords = new Dictionary <string,Vector3>();
	
	// Use this for initialization
	void Start () {

		Transform[] parts = GetComponentsInChildren<Transform>();
		
		// Starts at 1 because index 0 is this object's own transform. A name already stored, by an
		// earlier load of the scene, takes the newer position.
		for (int i = 1; i < parts.Length; i++)
		{
		coastCoords[parts[i].name] = parts[i].position;
		}
		
		// Removes the holder once world positions are stored.
		DestroyImmediate (gameObject);
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
