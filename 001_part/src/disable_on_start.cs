using UnityEngine;

public class disable_on_start : MonoBehaviour {
public static bool enable=false;
	// Use this for initialization
	void OnEnable () {
		// While enable is false the object turns itself off each time it is enabled.
		if (!enable)
		gameObject.active = false;
	}
	
	void Start() {
		
		// Start turns the object off even when enable is true.
		gameObject.active=false;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
