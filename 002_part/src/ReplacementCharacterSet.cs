/*
 * Maps characters one to one, from[i] to to[i], for font fallback.
 */
using System;
using UnityEngine;

[Serializable]
public class ReplacementCharacterSet
{
    public LocalizationLang lang;
    public int charCount;
    public char[] from;
    public char[] to;

    public virtual void SetReplacementInfo(LocalizationLang replaceLang, string fromChar, string toChar)
    {
        // Strings of different lengths only log, so a new set keeps charCount 0 and maps nothing.
        if (fromChar.Length != toChar.Length) Debug.Log("Error: number of replacement characters is different");
        else
        {
            lang = replaceLang;
            charCount = fromChar.Length;
            from = new char[charCount];
            to = new char[charCount];
            for (int index = 0; index < charCount; index++)
            {
                from[index] = fromChar[index];
                to[index] = toChar[index];
            }
        }
    }

    public virtual char GetReplaceableChar(char fromChar)
    {
        // First match wins; an unmapped character comes back unchanged, which callers read as no
        // replacement.
        char result = fromChar;
        for (int index = 0; index < charCount; index++)
            if (from[index].CompareTo(fromChar) == 0)
            {
                result = to[index];
                break;
            }
        return result;
    }
}
