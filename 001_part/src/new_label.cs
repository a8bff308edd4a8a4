/*
 * On Start it localises the text by object name, then adds a GameLabelScript and gives it a font
 * picked by type, plus the text, size and anchor, then applies any optional colour or material.
 */
using UnityEngine;
using System.Xml.Serialization;
public class new_label : MonoBehaviour
{
	public string text;
	public float size;
	private GameLabelScript Label;
	public Vector2 ancor;
	/// <summary>
	/// A value of 2 also works and selects the second menu font.
	/// </summary>
	public int type = 0; // 0 = help ; 1 = menu ;
	public bool red = false;
	public bool ignoreAsia = false;
	public bool anotherRed = false;
	public bool black=false;

	// Use this for initialization
	void Start ()
	{
		localisationFunc();

		Label = this.gameObject.AddComponent<GameLabelScript>();
		if (type == 0)
			Label.SetFont (prepare_font.helpFont);
		if (type == 1)
			Label.SetFont (prepare_font.menuFont);
		if (type == 2)
			Label.SetFont (prepare_font.menuFont2);
		Label.SetText (text);
		Label.SetFontSizeFactor (size);
		Label.SetAnchor (ancor);
		if (anotherRed) {
			renderer.material.color=Color.red;
				}
		if (black) {
			renderer.material.color=Color.black;
		}
		if (red)
			renderer.sharedMaterial = Resources.Load ("Font/fonthred") as Material;
		}
	
	public void setText(string t) {
				// Before Start runs, the text is only stored, and a localised entry found in Start
				// replaces it.
				if (Label!=null)
						Label.SetText (t);
				else
						text = t;
				}
	
	// Update is called once per frame
	void Update ()
	{

	}
	private void localisationFunc() {
		// Korean, Japanese and Chinese skip the lookup unless ignoreAsia is set.
		if (((localisation.language=="KOR")||(localisation.language=="JAP")||(localisation.language=="CHI")) && (!ignoreAsia)) return;
		string s;
		// The name plus the language code is tried before the bare name.
		if(localisation.oText.TryGetValue(name+localisation.language, out s)) {
			text = s;
		}
		else 
		if(localisation.oText.TryGetValue(name, out s)) {
			text = s;
		}	
	}
}
