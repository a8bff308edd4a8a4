using UnityEngine;

public class c_width_scale : MonoBehaviour {
	private float	scale;
  // Use this for initialization
  void Start () {
   // Width scale is the negated world x coordinate divided by 384; for example an x of -7.68 gives
   // a scale of 0.02.
   scale=-c_mouse_orbit.worldCoord.x/384f;
	transform.localScale = new Vector3(scale, 1, 1);
		
		
  }
  
  // Update is called once per frame
  void Update () {
  }
}
