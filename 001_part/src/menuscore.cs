using UnityEngine;

/// <summary>
/// Returns to the main menu when a press that began on this object ends on it, or while Escape or
/// Menu is held. It hides scoremenu, loads the menu prefab and plays the counter sound.
/// </summary>
public class menuscore : MonoBehaviour
{
	public GameObject scoremenu;
	
	
	void Start () {
	}
	
	bool once = false;
	void Update ()
	{
		if (c_mouse_orbit.onceDownObjName == name) once = true;
		if ((c_mouse_orbit.upObjName == name && once) || 
			(Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu))
		)
		{
			scoremenu.SetActiveRecursively(false);
			Instantiate(Resources.Load("Prefabs/menu"));
			load.counter.PlayOneShot(load.counter.clip);
		}
			
	}
}
