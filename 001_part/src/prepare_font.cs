using UnityEngine;
using System.Xml.Schema;
using System.Xml.Serialization;

public class prepare_font : MonoBehaviour
{
	public static LocalizableFont helpFont;
	public static LocalizableFont menuFont;
	public static LocalizableFont menuFont2;
	// Use this for initialization
	void Awake()
	{
		helpFont=new LocalizableFont("win_font_help_xml","Font/");
		menuFont=new LocalizableFont("font_menu","Font/");
		menuFont2=new LocalizableFont("font_menu2","Font/");
	}
	void Start ()
	{
			
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
