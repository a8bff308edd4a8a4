/*
 * Glyph record: character, atlas UV left-bottom-right-top, and width-to-height ratio.
 */
using System;

[Serializable]
public class FontCharacter
{
    public char unichar;
    public UnityEngine.Vector4 lbrt;
    public float ratio;
}
