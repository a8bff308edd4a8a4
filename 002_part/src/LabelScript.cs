/*
 * Holds a text label's settings and mesh, and keeps the mesh placed after each change. Text, font,
 * spacing and size setters rebuild the glyphs through UpdateText, which GameLabelScript overrides
 * and ends with UpdateAlignment; that reflows the lines and then calls UpdateAnchor, which shifts
 * the whole block. Both placement steps read the mesh's own vertices, four per glyph in
 * GameLabelScript's order.
 */
using System;
using UnityEngine;

[Serializable]
public class LabelScript : GameEntityScript
{
    [HideInInspector]
    public string text;
    [HideInInspector]
    public LocalizableFont font;
    [HideInInspector]
    public Vector2 anchor;
    [HideInInspector]
    public TextAlignment alignment;
    [HideInInspector]
    public float lineSpacing;
    [HideInInspector]
    public float tabSpacing;
    [HideInInspector]
    public float fontSizeFactor;
    [HideInInspector]
    public MeshFilter thisMeshFilter;
    [HideInInspector]
    public MeshRenderer thisMeshRenderer;
    [HideInInspector]
    public Localization localization;

    /// <summary>
    /// Defaults are size 70 and spacings of 1. The Localization instance is read only here, so if
    /// none has woken yet it stays null and SetLocalizationText does nothing.
    /// </summary>
    public override void Awake()
    {
        base.Awake();
        fontSizeFactor = 70f;
        lineSpacing = 1f;
        tabSpacing = 1f;
        thisMeshFilter = gameObject.AddComponent(typeof(MeshFilter)) as MeshFilter;
        thisMeshRenderer = gameObject.AddComponent(typeof(MeshRenderer)) as MeshRenderer;
        thisMeshRenderer.castShadows = false;
        thisMeshRenderer.receiveShadows = false;
        localization = Localization.GetInstance();
    }

    public virtual void SetFont(LocalizableFont localizableFont)
    {
        // Ignores null and the font already in use, so setting the same font again does not
        // rebuild the mesh.
        if (localizableFont != null && localizableFont != font)
        {
            font = localizableFont;
            thisMeshRenderer.material = localizableFont.mat;
            UpdateText();
        }
    }

    /// <summary>
    /// Returns the bounds as left, bottom, width, height in x, y, z, w; it reads vertex 0
    /// unguarded, so callers first check that the mesh has vertices.
    /// </summary>
    public virtual Vector4 GetLeftBottomAndWidthHeight()
    {
        Vector3[] vertices = thisMeshFilter.mesh.vertices;
        float left = vertices[0].x;
        float right = vertices[0].x;
        float top = vertices[0].y;
        float bottom = vertices[0].y;
        for (int index = 1; index < vertices.Length; index++)
        {
            if (vertices[index].x < left) left = vertices[index].x;
            if (vertices[index].x > right) right = vertices[index].x;
            if (vertices[index].y > top) top = vertices[index].y;
            if (vertices[index].y < bottom) bottom = vertices[index].y;
        }
        return new Vector4(left, bottom, right - left, top - bottom);
    }

    /// <summary>
    /// Bounds are measured once, before any shift. A quad starts a new line when its right edge is
    /// not past the rightmost x so far, as happens after a newline resets x to 0; each line is
    /// closed when the next one starts, and the last after the loop. For example, unit-wide glyphs
    /// ab over c with Center span 0 to 2: the first line moves 0, the second 0.5.
    /// </summary>
    public virtual void UpdateAlignment()
    {
        var vertices = thisMeshFilter.mesh.vertices;
        if (vertices.Length > 0)
        {
            var rect = GetLeftBottomAndWidthHeight();
            var lineStart = 0;
            var lineEnd = 0;
            var xMax = vertices[lineStart].x;
            float lineWidth;
            float delta = 0f;
            while (lineStart < vertices.Length)
            {
                // lineStart is a quad's first vertex, so lineStart + 3 is its right bottom corner.
                if (vertices[lineStart + 3].x > xMax) xMax = vertices[lineStart + 3].x;
                else if (lineStart > 1)
                {
                    // lineStart - 1 is the right corner of the line's last quad; lineEnd is the
                    // left corner of its first.
                    lineWidth = vertices[lineStart - 1].x - vertices[lineEnd].x;
                    delta = 0f;
                    var lineAlignment = alignment;
                    // Each line moves from its own start to its place in the block's bounds.
                    // UpdateAnchor afterwards shifts the whole block again.
                    if (lineAlignment == TextAlignment.Left) delta = rect.x - vertices[lineEnd].x;
                    else if (lineAlignment == TextAlignment.Center) delta = rect.x + (rect.z - lineWidth) * 0.5f - vertices[lineEnd].x;
                    else if (lineAlignment == TextAlignment.Right) delta = rect.x + rect.z - lineWidth - vertices[lineEnd].x;
                    for (int index = lineEnd; index < lineStart; index++) vertices[index].x = vertices[index].x + delta;
                    lineEnd = lineStart;
                    xMax = vertices[lineStart].x;
                }
                lineStart += 4;
            }
            if (lineStart != lineEnd)
            {
                lineWidth = vertices[lineStart - 1].x - vertices[lineEnd].x;
                var lineAlignment = alignment;
                if (lineAlignment == TextAlignment.Left) delta = rect.x - vertices[lineEnd].x;
                else if (lineAlignment == TextAlignment.Center) delta = rect.x + (rect.z - lineWidth) * 0.5f - vertices[lineEnd].x;
                else if (lineAlignment == TextAlignment.Right) delta = rect.x + rect.z - lineWidth - vertices[lineEnd].x;
                for (int index = lineEnd; index < lineStart; index++) vertices[index].x = vertices[index].x + delta;
            }
            // Mesh vertices come back as a copy, so the shifted array has to be written back.
            thisMeshFilter.mesh.vertices = vertices;
            UpdateAnchor();
        }
    }

    public virtual void UpdateAnchor()
    {
        var vertices = thisMeshFilter.mesh.vertices;
        if (vertices.Length > 0)
        {
            var rect = GetLeftBottomAndWidthHeight();
            // The shift puts the anchor point of the bounds on the local origin: (0,0) the left
            // bottom, (0.5,0.5) the centre. For example, bounds left 1, bottom 0, width 2, height
            // 0.7 and anchor (0.5,0) give a shift of (-2, 0).
            var anchorShift = new Vector2(-rect.x - rect.z * anchor.x, -rect.y - rect.w * anchor.y);
            for (int index = 0; index < vertices.Length; index++)
            {
                var vertex = vertices[index];
                vertices[index] = vertex + (Vector3)anchorShift;
            }
            thisMeshFilter.mesh.vertices = vertices;
        }
        thisMeshFilter.mesh.RecalculateBounds();
    }

    public virtual void SetAnchor(Vector2 value)
    {
        anchor = value;
        UpdateAnchor();
    }

    public virtual void SetAlignment(TextAlignment value)
    {
        alignment = value;
        UpdateAlignment();
    }

    public virtual void SetText(string newText)
    {
        text = newText;
        UpdateText();
    }

    public virtual void SetLocalizationText(string value)
    {
        // An unknown key gives an empty string, which clears the label.
        if (localization)
            SetText(localization.GetText(value));
    }

    public virtual void SetLineSpacing(float value)
    {
        lineSpacing = value;
        UpdateText();
    }

    public virtual void SetTabSpacing(float value)
    {
        tabSpacing = value;
        UpdateText();
    }

    public virtual void SetFontSizeFactor(float value)
    {
        fontSizeFactor = value;
        UpdateText();
    }

    public virtual void UpdateText()
    {
    }
}
