using System;

/// <summary>
/// Adds nothing to LabelScript.
/// </summary>
[Serializable]
public class GameLabelScript : LabelScript
{
}
