/*
 * Bitmap font read from an XML table and a texture in Resources, used to look up each character's
 * atlas rectangle. The constructor makes a material with the SimpleAlpha shader and then loads the
 * table; without that shader mat stays null and nothing loads. Lookups answer null until a load
 * succeeds, and they fall back to replacement sets for characters the font lacks.
 */
using System;
using System.Xml;
using UnityEngine;

[Serializable]
public class LocalizableFont
{
    public Material mat;
    public int size;
    /// <summary>
    /// Parallel to the table's char attribute: entry i describes its character i.
    /// </summary>
    FontCharacter[] chars;
    /// <summary>
    /// Null when the table has no rchar entries.
    /// </summary>
    ReplacementCharacterSet[] replacementCharacters;
    /// <summary>
    /// Set only once the char string and the sym records match in count and every glyph has been
    /// filled.
    /// </summary>
    bool loaded;

    public LocalizableFont(string fileName, string resourcePath)
    {
        var shader = Shader.Find("SimpleAlpha");
        if (shader)
        {
            mat = new Material(shader);
            LoadFontFromXML(fileName, resourcePath);
        }
        else
            Debug.Log("Error: Text shader not found");
    }

    /// <summary>
    /// Clears the arrays and marks the font unloaded; LoadFontFromXML calls it before reloading.
    /// </summary>
    public virtual void ClearInfo()
    {
        if (loaded)
        {
            for (int index = 0; index < chars.Length; index++)
                chars[index] = null;
            if (replacementCharacters != null)
                for (int index = 0; index < replacementCharacters.Length; index++)
                    replacementCharacters[index] = null;
        }
        replacementCharacters = null;
        chars = null;
        loaded = false;
    }

    /// <summary>
    /// Linear search: the first entry with the character wins, and null comes back when the
    /// character is missing or nothing is loaded.
    /// </summary>
    public virtual FontCharacter GetFontCharacter(char uniChar)
    {
        FontCharacter result = null;
        if (loaded)
        {
            for (int i = 0; i < chars.Length; i++) if (chars[i].unichar == uniChar)
                {
                    result = chars[i];
                    break;
                }
        }
        return result;
    }

    /// <summary>
    /// Falls back only when the font lacks the character, trying each replacement set in order and
    /// taking the first substitute the font has. A set that answers with the same character has no
    /// mapping for it.
    /// </summary>
    public virtual FontCharacter GetFontCharacter(char uniChar, LocalizationLang forLang)
    {
        var result = GetFontCharacter(uniChar);
        if (result == null && loaded && replacementCharacters != null)
        {
            char replaceChar;
            for (int i = 0; i < replacementCharacters.Length; i++)
            {
                replaceChar = replacementCharacters[i].GetReplaceableChar(uniChar);
                if (replaceChar != uniChar)
                {
                    result = GetFontCharacter(replaceChar);
                    if (result != null)
                    {
                        break;
                    }
                }
            }
        }
        return result;
    }

    public virtual void LoadFontFromXML(string fileName, string resourcePath)
    {
        if (mat != null)
        {
            if (loaded) ClearInfo();
            var textAsset = UnityEngine.Resources.Load(resourcePath + fileName) as TextAsset;
            if (textAsset)
            {
                var xml = new XmlDocument();
                // A null resolver keeps the parser from fetching any external resource the XML
                // names.
                xml.XmlResolver = null;
                xml.LoadXml(textAsset.text);
                var node = xml.SelectSingleNode("ftable");
                var fontImage = node.Attributes.GetNamedItem("img").Value;
                // This local shadows the chars field, which is reached through this.chars below.
                var chars = node.Attributes.GetNamedItem("char").Value;
                var image = UnityEngine.Resources.Load(resourcePath + fontImage) as Texture2D;
                if (image)
                {
                    mat.mainTexture = image;
                    var imageSize = new Vector2(image.width, image.height);
                    var replCharNodes = xml.SelectNodes("ftable/rchar");
                    int index;
                    string replLang;
                    string replFrom;
                    string replTo;
                    if (replCharNodes.Count > 0)
                    {
                        replacementCharacters = new ReplacementCharacterSet[replCharNodes.Count];
                        for (index = 0; index < replCharNodes.Count; index++)
                            replacementCharacters[index] = new ReplacementCharacterSet();
                        index = 0;
                        foreach (XmlNode xmlNode in replCharNodes)
                        {
                            replLang = xmlNode.Attributes.GetNamedItem("lang").Value;
                            replFrom = xmlNode.Attributes.GetNamedItem("from").Value;
                            replTo = xmlNode.Attributes.GetNamedItem("to").Value;
                            replacementCharacters[index].SetReplacementInfo(LocalizationLang.None, replFrom, replTo);
                            index++;
                        }
                    }
                    var charNodes = xml.SelectNodes("ftable/sym");
                    // On a count mismatch nothing is filled and loaded stays false, so lookups
                    // return null.
                    if (chars.Length != charNodes.Count) Debug.Log("Error: number of characters do not match the number of records about them");
                    else
                    {
                        this.chars = new FontCharacter[charNodes.Count];
                        for (index = 0; index < this.chars.Length; index++)
                            this.chars[index] = new FontCharacter();
                        int charIndex = 0;
                        float left;
                        float right;
                        float bottom;
                        float top;
                        foreach (XmlNode xmlNode in charNodes)
                        {
                            this.chars[charIndex].unichar = chars[charIndex];
                            if (charIndex == 0)
                                size = (int)float.Parse(xmlNode.Attributes.GetNamedItem("dy").Value);
                            // Pixel offsets become UV fractions; py counts down from the image top
                            // while UV v counts up, so top is flipped. For example, on a 256 by
                            // 256 image, px 32, py 64, dx 16 and dy 32 give left 0.125, right
                            // 0.1875, top 0.75, bottom 0.625 and ratio 0.5.
                            left = float.Parse(xmlNode.Attributes.GetNamedItem("px").Value) / imageSize.x;
                            right = left + float.Parse(xmlNode.Attributes.GetNamedItem("dx").Value) / imageSize.x;
                            top = (imageSize.y - float.Parse(xmlNode.Attributes.GetNamedItem("py").Value)) / imageSize.y;
                            bottom = top - float.Parse(xmlNode.Attributes.GetNamedItem("dy").Value) / imageSize.y;
                            this.chars[charIndex].lbrt = new Vector4(left, bottom, right, top);
                            this.chars[charIndex].ratio = float.Parse(xmlNode.Attributes.GetNamedItem("dx").Value) / float.Parse(xmlNode.Attributes.GetNamedItem("dy").Value);
                            charIndex++;
                        }
                        loaded = true;
                    }
                }
            }
        }
    }
}
