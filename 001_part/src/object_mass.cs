/*
 * On Awake it registers the object in a static name-to-object dictionary, replacing any earlier
 * entry with the same name, and can deactivate it right away.
 */
using UnityEngine;
using System.Collections.Generic;

public class object_mass : MonoBehaviour {
	public static Dictionary<string,GameObject> mas=new Dictionary<string, GameObject>();
	public bool needDisable=false;
	public bool allDisable=false;


	// Use this for initialization
	void Awake ()
	{
		// Clones of game and menu are renamed, so they register under the plain name.
		if (name == "game(Clone)")
				name = "game";
		
		if (name=="menu(Clone)")
			name="menu";
		
		GameObject a;
		if (mas.TryGetValue (name, out a)) {
			mas.Remove (name);
				}
		mas.Add(gameObject.name,this.gameObject);
		
		if (needDisable) 
		{
			if (allDisable) {
				gameObject.SetActiveRecursively(false); 
			} else {
				gameObject.active=false;
			}
		}
	}
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
