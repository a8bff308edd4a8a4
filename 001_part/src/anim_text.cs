/*
 * Blinks two label objects in turn every 0.15 seconds. Before that it pushes a text size into both
 * new_label scripts; the size is shrunk for some languages when the object is named tscoras.
 */
using UnityEngine;

public class anim_text : MonoBehaviour {
	
    public GameObject text1;
	public GameObject text2;
	public new_label text1Script;
	public new_label text2Script;
	public string text;
	public float size = 5000f;
	float timer = 0.15f;
	// Use this for initialization
	void Awake () {
		if(this.name=="tscoras")
		{
			if(localisation.language == "RU" || localisation.language == "SPA")
			{
				size = 2350f;
			}
			if(localisation.language == "IT")
			{
				size = 2700f;
			}
			if(localisation.language == "GER")
			{
				size = 2600f;
			}	
		}
		text1Script.size = size;
		text2Script.size = size;
	}
	
	// Update is called once per frame
	void Update () {
		if(timer>0)
		{
			timer -= Time.deltaTime;
			if(timer<=0)
			{
				timer = 0.15f;
				text1.renderer.enabled = !text1.renderer.enabled;
				// Reads text1 after its toggle, so the two labels end each tick in opposite
				// states.
				text2.renderer.enabled = !text1.renderer.enabled;
			}
		}
	}
}
