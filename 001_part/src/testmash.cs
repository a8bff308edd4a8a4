using UnityEngine;

public class testmash : MonoBehaviour {
	// Use this for initialization
	void Start ()
	{
		// Objects without a cached mesh keep their own.
		if (mesh_store.store.ContainsKey (name)) {
						GetComponent<MeshFilter>().mesh = mesh_store.store [name];
				}
			
	}
	// Update is called once per frame
	void Update () {
	
	}
}
