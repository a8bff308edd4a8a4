using System;
using UnityEngine;

/// <summary>
/// Builds the label's mesh: four vertices and two triangles for each glyph of the text.
/// </summary>
[Serializable]
public class GameLabelScript : LabelScript
{
    /// <summary>
    /// A glyph is fontSizeFactor / 100 high and ratio times as wide. Its vertices go left bottom,
    /// left top, right top, right bottom, so the first is its left and the fourth its right, as
    /// UpdateAlignment reads them. A character the font cannot give is skipped.
    /// </summary>
    public override void UpdateText()
    {
        var mesh = thisMeshFilter.mesh;
        mesh.Clear();
        if (font != null && !string.IsNullOrEmpty(text))
        {
            var height = fontSizeFactor / 100f;
            var vertices = new System.Collections.Generic.List<Vector3>();
            var uv = new System.Collections.Generic.List<Vector2>();
            var triangles = new System.Collections.Generic.List<int>();
            float x = 0f;
            float y = 0f;
            for (int index = 0; index < text.Length; index++)
            {
                var c = text[index];
                if (c == '\n')
                {
                    x = 0f;
                    y -= height * lineSpacing;
                    continue;
                }
                if (c == '\t')
                {
                    x += tabSpacing;
                    continue;
                }
                var glyph = font.GetFontCharacter(c, Global.currentLang);
                if (glyph == null) continue;
                var width = height * glyph.ratio;
                var first = vertices.Count;
                vertices.Add(new Vector3(x, y, 0f));
                vertices.Add(new Vector3(x, y + height, 0f));
                vertices.Add(new Vector3(x + width, y + height, 0f));
                vertices.Add(new Vector3(x + width, y, 0f));
                uv.Add(new Vector2(glyph.lbrt.x, glyph.lbrt.y));
                uv.Add(new Vector2(glyph.lbrt.x, glyph.lbrt.w));
                uv.Add(new Vector2(glyph.lbrt.z, glyph.lbrt.w));
                uv.Add(new Vector2(glyph.lbrt.z, glyph.lbrt.y));
                triangles.AddRange(new int[] { first, first + 1, first + 2, first, first + 2, first + 3 });
                x += width;
            }
            mesh.vertices = vertices.ToArray();
            mesh.uv = uv.ToArray();
            mesh.triangles = triangles.ToArray();
        }
        UpdateAlignment();
    }
}
