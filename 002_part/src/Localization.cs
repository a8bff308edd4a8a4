/*
 * Singleton that loads key and value strings for the current language from an XML resource and
 * answers lookups. The first instance to wake claims the static slot, loads Languages/ plus the
 * language code from Resources, and survives scene loads; any later copy destroys its own
 * GameObject. Labels fetch the instance only in their Awake, so this one has to wake first for
 * them to see it.
 */
using System;
using System.Collections;
using System.Xml;
using UnityEngine;

[Serializable]
public class Localization : MonoBehaviour
{
    public LocalizationLang currentLanguage;
    Hashtable textTable;
    string localizationDir;
    [NonSerialized]
    static Localization instance;

    public static Localization GetInstance()
    {
        return instance;
    }

    public virtual void Awake()
    {
        // Destroying the duplicate's GameObject leaves the first instance and its table untouched.
        if (instance != null && instance != this)
            UnityEngine.Object.Destroy(gameObject);
        else
        {
            instance = this;
            textTable = new Hashtable();
            localizationDir = "en/";
            SetCurrentLanguage();
            LoadLocalization();
            UnityEngine.Object.DontDestroyOnLoad(gameObject);
        }
    }

    public virtual string GetDir()
    {
        return localizationDir;
    }

    /// <summary>
    /// None, or any unlisted value, gives null.
    /// </summary>
    public virtual string GetFileName()
    {
        string result = null;
        switch (currentLanguage)
        {
            case LocalizationLang.EN:
                result = "en";
                break;
            case LocalizationLang.RU:
                result = "ru";
                break;
            case LocalizationLang.DE:
                result = "de";
                break;
            case LocalizationLang.FR:
                result = "fr";
                break;
        }
        return result;
    }

    public virtual LocalizationLang GetCurrentLanguage()
    {
        // Always answers EN, so SetCurrentLanguage selects English.
        return LocalizationLang.EN;
    }

    /// <summary>
    /// Maps a two-letter code back to its enum value; anything else, null included, gives None.
    /// </summary>
    public virtual LocalizationLang GetLocalizationLang(string langString)
    {
        LocalizationLang result = LocalizationLang.None;
        switch (langString)
        {
            case "en": result = LocalizationLang.EN; break;
            case "ru": result = LocalizationLang.RU; break;
            case "de": result = LocalizationLang.DE; break;
            case "fr": result = LocalizationLang.FR; break;
        }
        return result;
    }

    public virtual void SetCurrentLanguage()
    {
        currentLanguage = GetCurrentLanguage();
    }

    public virtual void LoadLocalization()
    {
        var fileName = "Languages/" + GetFileName();
        var textAsset = UnityEngine.Resources.Load(fileName, typeof(TextAsset)) as TextAsset;
        // A missing file only logs, leaving any previous table in place.
        if (textAsset == null)
            Debug.Log(fileName + " file not found.");
        else
        {
            textTable.Clear();
            var xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.LoadXml(textAsset.text);
            // Reads every s element under the strings root, taking key k and value v.
            var nodes = xml.SelectNodes("strings/s");
            string key;
            string value;

            foreach (XmlNode xmlNode in nodes)
            {
                key = xmlNode.Attributes.GetNamedItem("k").Value;
                value = xmlNode.Attributes.GetNamedItem("v").Value;
                // A key listed twice keeps its last value.
                textTable[key] = value;
            }
        }
    }

    public virtual string GetText(string key)
    {
        // Unknown keys give an empty string rather than null.
        return !textTable.ContainsKey(key) ? string.Empty : textTable[key] as string;
    }

    public virtual void Main()
    {
    }
}
