/*
 * Static state shared across scenes and objects, such as the active language that labels read when
 * picking glyphs, plus a cached path helper.
 */
using System;
using UnityEngine;

[Serializable]
public class Global : MonoBehaviour
{
    [NonSerialized]
    public static int mainMenuSceneLoadState;
    [NonSerialized]
    public static bool bonusLevel;
    [NonSerialized]
    public static string mapName = "";
    [NonSerialized]
    public static int lastLevelId = 1;
    [NonSerialized]
    public static int lastLevelsId = 3;
    [NonSerialized]
    public static bool musicGain = true;
    [NonSerialized]
    public static bool sfxGain = true;
    [NonSerialized]
    public static bool showedLogo = true;
    [NonSerialized]
    public static LocalizationLang currentLang = LocalizationLang.EN;
    [NonSerialized]
    static string documentsPath;
    [NonSerialized]
    static bool getLocation;

    /// <summary>
    /// Derives the path once and caches it: drops the last five characters of the data path, cuts
    /// at the last slash and appends Documents; for example a data path of /a/Game/Data becomes
    /// /a/Game, then /a, then /a/Documents/.
    /// </summary>
    public static string GetDocumentsPath()
    {
        if (!getLocation)
        {
            documentsPath = Application.dataPath.Substring(0, Application.dataPath.Length - 5);
            documentsPath = documentsPath.Substring(0, documentsPath.LastIndexOf("/"));
            documentsPath = documentsPath + "/Documents/";
            getLocation = true;
        }
        return documentsPath;
    }

    public virtual void Main()
    {
    }
}
