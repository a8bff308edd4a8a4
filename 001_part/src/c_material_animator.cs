/*
 * Steps a sprite-sheet texture offset on every material in mat, moving one cell each time the time
 * summed from c_mouse_orbit.dTimer1 exceeds delay. The cells of one column are walked row by row
 * (i is the row, j the column) before moving to the next column.
 */
using UnityEngine;

public class c_material_animator : MonoBehaviour {
	
	public Material[] mat;
    public float delay = 0.15f;
    public Vector2 frameMas;//колличество фреймов по горитонтали и вертикали
    public float frame_quantity = 2f;//колличество фреймов
    public bool free = true;
    private float timer = 0f;
    private int frameCount = 0;
	public bool reverceY = false;
	public bool pingPong = false;
    public bool autoDestroy = false;
	private float i = 0;
	private float j = 0;
	
	void Start () {
		if(!reverceY)
		{
			i = frameMas.y-1;
		}
		// Starting at delay lets the first Update that adds positive time show a frame at once.
		timer = delay;
	}
	
	void Update () {
		timer += c_mouse_orbit.dTimer1;
		if(timer>delay)
		{
			for(int m=0;m<mat.Length;m++)
			{
				// For frameMas (2,2) without reverceY the offsets run (0,0.5), (0,0), (0.5,0.5),
				// (0.5,0) and then repeat.
				mat[m].mainTextureOffset = new Vector2((1f / frameMas.x)*j, (1f / frameMas.y)*i);
			}
			if(reverceY)
			{
				i++;
				if(i == frameMas.y)
				{
					i = 0;
					j++;
					if(j == frameMas.x)
					{
						j=0;
					}
				}
			}
			else
			{
				i -= 1;
				if(i<0)
				{
					i = frameMas.y-1;
					j++;
					if(j == frameMas.x)
					{
						j=0;
					}
				}
			}
			timer=0;
            // When free is false, after frame_quantity frames the object is destroyed or the
            // animation rewinds to its first cell.
            if (!free)
            {
                frameCount++;
                if (frameCount >= frame_quantity)
                {
                    if (autoDestroy)
                    {
                        DestroyImmediate(gameObject);
                    }
                    else
                    {
                        frameCount = 0;
                        if (reverceY)
                        {
                            i = 0;
                        }
                        else
                        {
                            i = frameMas.y - 1;
                        }
                        j = 0;
                    }
                }
            }
		}
	}
}
