/*
 * Builds a centred row of digit quads from the string text, one "Prefabs/number" child per
 * character. The texture offset picks a glyph from a strip of 16 columns: digits use columns 0 to
 * 9, '*' uses column 10 and '+' uses column 11. Start builds the row once. reStart destroys the
 * quads it built and rebuilds them from the current text and color.
 */
using UnityEngine;
using System.Collections.Generic;

public class c_cloud_number : MonoBehaviour 
{
    public string text;
    public float indent = 26f;
    
    private List<GameObject> textM = new List<GameObject>();

    public Color color = new Color(0, 0, 0, 1);

	void Start ()
    {
	    for (int i = 0; i < text.Length; i++)
        {
            GameObject gob = (GameObject)Instantiate(Resources.Load("Prefabs/number"));
			gob.transform.parent = transform;
			gob.transform.localScale = Vector3.one;
			// text.Length / 2 is integer division. With indent 26 and two characters, the
			// positions are -13 and 13. With three characters, they are -13, 13 and 39.
			gob.transform.localPosition = new Vector3( (i - text.Length / 2 + 0.5f) * indent, 0, 0);
            gob.renderer.material.color = color;
            if (text[i] == '+')
            {
                gob.renderer.material.mainTextureOffset = new Vector2(11f / 16f, 0);
            }
            else if (text[i] == '*')
            {
                gob.renderer.material.mainTextureOffset = new Vector2(10f / 16f, 0);
            }
            else gob.renderer.material.mainTextureOffset = new Vector2(1f / 16f * int.Parse(text[i].ToString()), 0);
            textM.Add(gob);
        }
	}

    public void reStart()
    {
        // i-- and i++ cancel out, so i stays 0. Each pass destroys and removes the first quad
        // until textM is empty.
        for (int i = 0; i < textM.Count; i--, i++)
        {
            Destroy(textM[i]);
            textM.RemoveAt(i);
        }
        for (int i = 0; i < text.Length; i++)
        {
            GameObject gob = (GameObject)Instantiate(Resources.Load("Prefabs/number"));
            gob.transform.parent = transform;
            gob.transform.localScale = Vector3.one;
            gob.transform.localPosition = new Vector3((i - text.Length / 2 + 0.5f) * indent, 0, 0);
            gob.renderer.material.color = color;
            if (text[i] == '+')
            {
                gob.renderer.material.mainTextureOffset = new Vector2(11f / 16f, 0);
            }
            else if (text[i] == '*')
            {
                gob.renderer.material.mainTextureOffset = new Vector2(10f / 16f, 0);
            }
            else gob.renderer.material.mainTextureOffset = new Vector2(1f / 16f * int.Parse(text[i].ToString()), 0);
            textM.Add(gob);
        }
    }
	
	void Update ()
    {
	    
	}
}
