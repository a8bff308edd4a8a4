/*
 * Keeps player settings, progress and a score board in the static sStore, and moves it to and from
 * preferences.xml under Application.persistentDataPath with XmlSerializer. fOpen replaces sStore
 * with the deserialized copy. When the file cannot be opened, fOpen first resets the fields with
 * byDefault, writes them with fSave, and then reads that new file back. fSave truncates and
 * rewrites the whole file from the current sStore.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

public class c_store : MonoBehaviour
{

public class sMain
{
	public int rate;
	public bool music;
	public bool sound;
	public int score;
	public int highScore;
	public float gameTime;
	public int lvl;
	public string name = "Player";
	/// <summary>
	/// Holds 17 flags, and byDefault clears every one of them.
	/// </summary>
	public bool[] tutorials = new bool [17];
	public	System.Collections.Generic.List<int> scoreBoardScore = new System.Collections.Generic.List<int>();
	public	System.Collections.Generic.List<string> scoreBoardName = new System.Collections.Generic.List<string>();
	public	System.Collections.Generic.List<string> scoreBoardDate = new System.Collections.Generic.List<string>();
	
}
	
public static sMain sStore = new sMain();

/// <summary>
/// Leaves name and the three score board lists as they are.
/// </summary>
public static void byDefault () {
	sStore.rate = 0;
	sStore.gameTime = 0;
	sStore.highScore = 0;
	sStore.lvl = 1;
	sStore.music=true;
	sStore.sound=true;
	sStore.score = 0;
    for (int i=0;i<sStore.tutorials.Length;i++) sStore.tutorials[i]=false;
}


public static void fSave()
	{
		XmlSerializer formatter = new XmlSerializer(typeof(sMain));
		Stream ms = new FileStream(Application.persistentDataPath + "/preferences.xml", FileMode.Create, FileAccess.Write);
		try { formatter.Serialize(ms, sStore); }
		finally { ms.Close(); }
		
	}
	
	public static void fOpen () {
		
		XmlSerializer formatter = new XmlSerializer(typeof(sMain));
		Stream ms;
		try {ms = new FileStream(Application.persistentDataPath + "/preferences.xml", FileMode.Open, FileAccess.Read);}
		catch (Exception){ byDefault();
		fSave();
		ms = new FileStream(Application.persistentDataPath + "/preferences.xml", FileMode.Open, FileAccess.Read);}
		
		XmlReaderSettings settings = new XmlReaderSettings();
		settings.XmlResolver = null;
		XmlReader reader = XmlReader.Create(ms, settings);
		// Assigns a new object, so code still holding the old sStore reference keeps the old
		// values.
		try { sStore = (sMain)formatter.Deserialize(reader); }
		finally {
			reader.Close();
			ms.Close();
		}
	}



}
