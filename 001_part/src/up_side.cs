/*
 * Snaps y to the top edge of the screen or, with down, to the bottom edge, offset half its height
 * inward. Height comes from c_sprite when it is negative and a c_sprite exists; for height 2 and a
 * top edge at 5 the object lands at 4.
 */
using UnityEngine;

public class up_side : MonoBehaviour
{
	public bool down = false;
	public float height = -1f;
	
	private Vector3 temp;
	
	void Start () {		
		if(height<0f && gameObject.GetComponent<c_sprite>() != null)
        {
			height = gameObject.GetComponent<c_sprite>().size.y;
		}
		if(down)
		{
            height *= -1;
		}
		if(!down)
        {
			temp = Camera.main.ScreenToWorldPoint(new Vector3(0, Camera.main.pixelHeight, Camera.main.nearClipPlane));
		}
		else
		{
			temp = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, Camera.main.nearClipPlane));
		}
		transform.localPosition = new Vector3(transform.localPosition.x, temp.y-height/2, transform.localPosition.z);
	}
	
	void Update () {
	
	}
}
