/*
 * Plays a texture strip along x or, with horizont false, along y. It advances frame i whenever the
 * time from c_mouse_orbit.dTimer1 or Time.deltaTime exceeds delay. At the strip's end it hides or
 * destroys the object if the once flags ask, then either bounces with pingPong or restarts at
 * loopPos, which is counted from the end when reversed.
 */
using UnityEngine;

public class simple_anim : MonoBehaviour {
	
    public float delay = 0.15f;
	public float frame_quantity = 2f;//колличество фреймов
	public int loopPos;
	public bool timer1 = true;
	public bool reverce = false;
	public bool pingPong = false;
	public bool once = false;
	public bool onceHide = false;
	public float move = 0;
	public bool horizont = true;
	public float i = 0;//фрейм
	
	private float timer = 0f;
	
	void Start () {
		if(reverce)
		{
			i = frame_quantity-1;
		}
	}
	
	void Update () {
		if(timer1)
		{
			timer += c_mouse_orbit.dTimer1;
		}
		else
		{
			timer += Time.deltaTime;
		}
		if(timer>delay)
		{
			if(move != 0)
			{
				if(reverce)
				{
					// The object shifts by the sprite width times move each time the loop start
					// frame is drawn.
					if(i == (frame_quantity-loopPos-1))
					{
						transform.localPosition += new Vector3(this.GetComponent<c_sprite>().size.x,0,0)*move;
					}
				}
				else
				{
					if(i == loopPos)
					{
						transform.localPosition += new Vector3(this.GetComponent<c_sprite>().size.x,0,0)*move;
					}
				}
			}
            if (horizont)
            {
                this.renderer.material.mainTextureOffset = new Vector2((1f / frame_quantity)*i, 0);
            }
            else
            {
                this.renderer.material.mainTextureOffset = new Vector2(0, (1f / frame_quantity) * i);
            }
			if(!reverce)
			{
				i++;
				// With 4 frames and loopPos 1 the frames run 0,1,2,3,1,2,3; with pingPong the end
				// frame shows on two ticks before counting down.
				if(i == frame_quantity)
				{
					if(onceHide)
					{
						gameObject.SetActiveRecursively(false);
					}
					else if(once)
					{
						DestroyImmediate(gameObject);
					}
					if(pingPong)
					{
						i-=1;
						reverce = !reverce;
					}
					else
						i = loopPos;
				}
			}
			else
			{
				i -= 1;
				if(i<0)
				{
					if(onceHide)
					{
						gameObject.SetActiveRecursively(false);
					}
					else if(once)
					{
						DestroyImmediate(gameObject);
					}
					if(pingPong)
					{
						i+=1;
						reverce = !reverce;
					}
					else
						i = frame_quantity-loopPos-1;
				}
			}
			timer=0;
		}
	}
}
