/*
 * Tutorial pop-up that shows "+" in front of the given text and changes no score. It drifts 20
 * right and 25 up per second and fades after one second. It is destroyed at two seconds.
 */
using UnityEngine;

public class c_number_label_tutorial : MonoBehaviour 
{
    public string text;
    public float indent = 26f;
    public int score;
    public static float comboTimer;
    public static int comboCounter;
    public new_label labelScript;

    float time;

	void Start ()
    {
        text = "+" + text;
        labelScript.setText(text);
	}
	
	void Update () 
    {
        time += Time.deltaTime;
        transform.localPosition += new Vector3(20, 25, 0) * Time.deltaTime;
        if (time > 1) renderer.material.color -= new Color(0, 0, 0, Time.deltaTime);
        if (time >= 2) DestroyImmediate(gameObject);
	}
}
