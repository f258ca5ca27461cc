/*
 * Holds one tech description in nine language columns, trimmed on construction. It returns any one
 * of them by position or by column name, or all of them as a labelled string. Position, name and
 * ToString share one column order, English first and Portuguese last, and Length reports nine.
 */
namespace Google2u
{
using System;
using UnityEngine;

/// <summary>
/// Marked serializable, so its public string fields can be saved and restored by Unity or .NET
/// serialization.
/// </summary>
[System.Serializable]
public class TechDescriptionDBRow : IGoogle2uRow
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
    /// Every column is trimmed of surrounding white space before storage; since Trim is called on
    /// each argument, passing null for any language throws.
    /// </summary>
    public TechDescriptionDBRow(string __ID, string __English,string __Japanese,string __German,string __Spanish,string __Chinese,string __Italian,string __French,string __Korean,string __Portuguese)
    {
			// Strip any useless space here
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
	/// Reports nine columns; GetStringDataByIndex answers only for 0 through 8.
	/// </summary>
	public int Length
	{
		get
		{
			return 9;
		}
	}

	/// <summary>
	/// Indexer shorthand: row[2] is the German text, by way of GetStringDataByIndex.
	/// </summary>
	public string this[int i] 
	{
		get
		{
		   return GetStringDataByIndex(i);
		}
	}
	
	/// <summary>
	/// Switches on the position: 0 English, 1 Japanese, 2 German, 3 Spanish, 4 Chinese, 5 Italian,
	/// 6 French, 7 Korean, 8 Portuguese. A negative or larger index falls through every case and
	/// yields an empty string.
	/// </summary>
	public string GetStringDataByIndex(int index)
	{
		string outString = string.Empty;
			switch (index) 
			{
				case 0:
					outString = _English.ToString();
					break;
				case 1:
					outString = _Japanese.ToString();
					break;
				case 2:
					outString = _German.ToString();
					break;
				case 3:
					outString = _Spanish.ToString();
					break;
				case 4:
					outString = _Chinese.ToString();
					break;
				case 5:
					outString = _Italian.ToString();
					break;
				case 6:
					outString = _French.ToString();
					break;
				case 7:
					outString = _Korean.ToString();
					break;
				case 8:
					outString = _Portuguese.ToString();
					break;
			}
			return outString;
	}
	/// <summary>
	/// Column names are compared exactly, so only the spelling and case used by the labels in
	/// ToString match; anything else, null included, returns an empty string.
	/// </summary>
	public string GetStringData(string colID)
	{
		string outString = string.Empty;
			switch (colID) 
			{
				case "English":
					outString = _English.ToString();
					break;
				case "Japanese":
					outString = _Japanese.ToString();
					break;
				case "German":
					outString = _German.ToString();
					break;
				case "Spanish":
					outString = _Spanish.ToString();
					break;
				case "Chinese":
					outString = _Chinese.ToString();
					break;
				case "Italian":
					outString = _Italian.ToString();
					break;
				case "French":
					outString = _French.ToString();
					break;
				case "Korean":
					outString = _Korean.ToString();
					break;
				case "Portuguese":
					outString = _Portuguese.ToString();
					break;
			}
			return outString;
	}

    /// <summary>
    /// Builds a debug-style text by appending a "{Language : value} " segment for each column in
    /// order, which leaves a trailing space at the end.
    /// </summary>
    public override string  ToString()
    {
        string outString = string.Empty;
        outString += "{English : " + _English.ToString() + "} ";
        outString += "{Japanese : " + _Japanese.ToString() + "} ";
        outString += "{German : " + _German.ToString() + "} ";
        outString += "{Spanish : " + _Spanish.ToString() + "} ";
        outString += "{Chinese : " + _Chinese.ToString() + "} ";
        outString += "{Italian : " + _Italian.ToString() + "} ";
        outString += "{French : " + _French.ToString() + "} ";
        outString += "{Korean : " + _Korean.ToString() + "} ";
        outString += "{Portuguese : " + _Portuguese.ToString() + "} ";
        return outString;
    }
}
}
