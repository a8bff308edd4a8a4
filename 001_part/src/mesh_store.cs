/*
 * Keeps the first mesh seen for each object name in a static dictionary that all instances share,
 * and checks again on Start and on every frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class mesh_store : MonoBehaviour {
	public static Dictionary<string, Mesh> store = new Dictionary<string, Mesh>();

	void Start () {
		tryToSaveMesh();
	}
	
	private void tryToSaveMesh() {
		if(this.GetComponent<MeshFilter>()!=null && this.GetComponent<MeshFilter>().mesh!=null) {

			if(!store.ContainsKey(this.name)) {
				store.Add(this.name, this.GetComponent<MeshFilter>().mesh);
			}
			else if(store[this.name]!=this.GetComponent<MeshFilter>().mesh) {
				// Another object under the same name with a different mesh removes itself, and the
				// stored entry stays.
				Destroy(this.gameObject);
			}
		}
	}
	// Update is called once per frame
	void Update () {
		tryToSaveMesh();
	}
}
