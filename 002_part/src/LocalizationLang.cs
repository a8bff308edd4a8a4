/*
 * Languages for text and fonts; None, zero, means unknown or unset.
 */
using System;

[Serializable]
public enum LocalizationLang
{
    None = 0,
    RU = 1,
    EN = 2,
    DE = 3,
    FR = 4
}
