/*
 * Snaps x to the left or right screen edge, offset by half the width; the width is taken from
 * c_sprite when it is negative.
 */
using UnityEngine;

public class left_side : MonoBehaviour
{
	private Vector3 temp;
    public float width;
    public bool left;
	public bool underside;
	
	void Start () {		
		if(width<0)
		{
			width = gameObject.GetComponent<c_sprite>().size.x;
		}
		if(!left)
		{
            width *= -1;
		}
		if(underside)
		{
			// underside flips the side, so with width 2 and the left edge at x -5 the object sits
			// at -6 instead of -4.
			width *= -1;
		}
		if(!left)
		{
        	temp = Camera.main.ScreenToWorldPoint(new Vector3(Camera.main.pixelWidth, 0, Camera.main.nearClipPlane));
		}
		else
		{
			temp = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, Camera.main.nearClipPlane));
		}
		transform.localPosition = new Vector3(temp.x+width/2, transform.localPosition.y, transform.localPosition.z);
	}
	
	void Update () {
	
	}
}
