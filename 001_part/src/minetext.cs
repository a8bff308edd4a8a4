using UnityEngine;

public class minetext : MonoBehaviour 
{
	// Use this for initialization
	void Start ()
	{
		// Any set language moves this text 105 units left.
		if (localisation.language != string.Empty)
		{
			transform.localPosition += Vector3.left * 105;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
