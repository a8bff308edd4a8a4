using System;
using System.Collections;
using Boo.Lang.Runtime;
using System.Xml;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Singleton that holds the string table of the current language and survives scene loads.
/// </summary>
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
        // A second copy destroys its whole GameObject, so GetInstance keeps pointing at the first.
        if (instance != null && instance != this)
            UnityEngine.Object.Destroy((UnityEngine.Object)((Component)this).gameObject);
        else
        {
            instance = this;
            textTable = new Hashtable();
            localizationDir = "en/";
            SetCurrentLanguage();
            LoadLocalization();
            UnityEngine.Object.DontDestroyOnLoad((UnityEngine.Object)((Component)this).gameObject);
        }
    }

    public virtual string GetDir()
    {
        return localizationDir;
    }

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

    /// <summary>
    /// Always English, whatever the device.
    /// </summary>
    public virtual LocalizationLang GetCurrentLanguage()
    {
        LocalizationLang result;
        return result = LocalizationLang.EN;
    }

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
        // A language missing from GetFileName yields null, so the path becomes "Languages/" and
        // the load fails with a logged message.
        var fileName = Boo.Lang.Runtime.RuntimeServices.op_Addition("Languages/", GetFileName());
        var textAsset = (object)(TextAsset)(object)UnityEngine.Resources.Load(fileName, typeof(TextAsset)) as TextAsset;
        if (textAsset == (UnityEngine.Object)null)
            Debug.Log(Boo.Lang.Runtime.RuntimeServices.op_Addition(fileName, " file not found."));
        else
        {
            textTable.Clear();
            var xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.LoadXml(textAsset.text);
            var nodes = xml.SelectNodes("strings/s");
            object node;
            XmlNode xmlNode;
            string key;
            string value;

            var enumerator = UnityRuntimeServices.GetEnumerator(nodes);
            while (enumerator.MoveNext())
            {
                node = enumerator.Current;
                xmlNode = node as XmlNode;
                UnityScript.Lang.UnityRuntimeServices.Update(enumerator, node);
                key = xmlNode.Attributes.GetNamedItem("k").Value;
                value = xmlNode.Attributes.GetNamedItem("v").Value;
                // A key listed twice keeps its last value.
                textTable[key] = value;
            }
        }
    }

    public virtual string GetText(string key)
    {
        return !textTable.ContainsKey(key) ? string.Empty : textTable[key] as string;
    }

    public virtual void Main()
    {
    }
}
