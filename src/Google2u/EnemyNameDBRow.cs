/*
 * Defines one row of enemy-name text in nine languages, with each value trimmed on construction.
 * Text can be read by column index through the indexer or GetStringDataByIndex, which share one
 * index order. GetStringData reaches the same columns by their English language names.
 */
using System;

using UnityEngine;

using Google2u;

namespace Google2u
{
/// <summary>
/// Only the nine language strings are stored as fields; the identifier passed to the constructor is
/// not kept.
/// </summary>
[Serializable]
public class EnemyNameDBRow : IGoogle2uRow
{
    public string _English;
    public string _Japanese;
    public string _German;
    public string _Spanish;
    public string _Chinese;
    public string _Italian;
    public string _French;
    public string _Korean;
    public string _Portuguese;


    /// <summary>
    /// Every text argument is trimmed, so each must be non-null; passing "" gives an empty column.
    /// </summary>
    public EnemyNameDBRow (string __ID, string __English, string __Japanese, string __German, string __Spanish, string __Chinese, string __Italian, string __French, string __Korean, string __Portuguese)
    {
        _English = __English.Trim();
        _Japanese = __Japanese.Trim();
        _German = __German.Trim();
        _Spanish = __Spanish.Trim();
        _Chinese = __Chinese.Trim();
        _Italian = __Italian.Trim();
        _French = __French.Trim();
        _Korean = __Korean.Trim();
        _Portuguese = __Portuguese.Trim();
    }
    
    /// <summary>
    /// Reports 9 whether or not the columns contain text.
    /// </summary>
    public int Length
    {
        get { return 9; }
    }

    public string this[int i]
    {
        get
        {
            return GetStringDataByIndex(i);
        }
    }

    /// <summary>
    /// Runs from 0 for English to 8 for Portuguese, in constructor order; an index such as 12
    /// returns string.Empty.
    /// </summary>
    public string GetStringDataByIndex(int index)
    {
        string val = string.Empty;
        switch(index)
        {
            case 0:
                val = _English.ToString();
                break;
            case 1:
                val = _Japanese.ToString();
                break;
            case 2:
                val = _German.ToString();
                break;
            case 3:
                val = _Spanish.ToString();
                break;
            case 4:
                val = _Chinese.ToString();
                break;
            case 5:
                val = _Italian.ToString();
                break;
            case 6:
                val = _French.ToString();
                break;
            case 7:
                val = _Korean.ToString();
                break;
            case 8:
                val = _Portuguese.ToString();
                break;
        }
        return val;
    }

    /// <summary>
    /// Names are exact and case-sensitive: "Chinese" returns _Chinese, while an unknown or null
    /// name returns string.Empty.
    /// </summary>
    public string GetStringData(string colID)
    {
        string val = string.Empty;
        switch(colID)
        {
            case "English":
                val = _English.ToString();
                break;
            case "Japanese":
                val = _Japanese.ToString();
                break;
            case "German":
                val = _German.ToString();
                break;
            case "Spanish":
                val = _Spanish.ToString();
                break;
            case "Chinese":
                val = _Chinese.ToString();
                break;
            case "Italian":
                val = _Italian.ToString();
                break;
            case "French":
                val = _French.ToString();
                break;
            case "Korean":
                val = _Korean.ToString();
                break;
            case "Portuguese":
                val = _Portuguese.ToString();
                break;
        }
        return val;
    }

    /// <summary>
    /// Lists every column as "{Language : text} " in index order, so the result always ends with a
    /// space.
    /// </summary>
    public override string ToString()
    {
        string desc = string.Empty;

        desc += "{English : " + _English.ToString() + "} ";
        desc += "{Japanese : " + _Japanese.ToString() + "} ";
        desc += "{German : " + _German.ToString() + "} ";
        desc += "{Spanish : " + _Spanish.ToString() + "} ";
        desc += "{Chinese : " + _Chinese.ToString() + "} ";
        desc += "{Italian : " + _Italian.ToString() + "} ";
        desc += "{French : " + _French.ToString() + "} ";
        desc += "{Korean : " + _Korean.ToString() + "} ";
        desc += "{Portuguese : " + _Portuguese.ToString() + "} ";
        return desc;
    }
}
}
