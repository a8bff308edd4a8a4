using UnityEngine;

/// <summary>
/// Text comes from localisation.oText keyed by object name plus language code; no entry shows empty
/// text.
/// </summary>
public class asiatext : MonoBehaviour 
{
    string oldLocal = string.Empty;

	void Start () 
    {
        GetComponent<TextMesh>().characterSize *= 1.16f;
        setText();
	}

    void setText()
    {
        oldLocal = localisation.language;
        string fs = string.Empty;
        
        if (localisation.oText.TryGetValue(name + localisation.language, out fs))
        {
            GetComponent<TextMesh>().text = fs;
        }
        else
        {
            GetComponent<TextMesh>().text = string.Empty;
        }
    }
	
	void Update () 
    {
        // Redraws only when the language changes.
        if (oldLocal != localisation.language)
        {
            setText();
        }
	}
}
