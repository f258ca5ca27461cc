/*
 * Defines a row of nine language texts that are trimmed on construction and can be read by column
 * position, by language name, or as one combined string. Any position or name it does not
 * recognize yields an empty string rather than an exception.
 */
using System;
using Google2u;
using UnityEngine;

namespace Google2u
{
	/// <summary>
	/// Serializable, so its public string fields can be stored by the serializer; the fields follow
	/// the column order English through Portuguese.
	/// </summary>
	[System.Serializable]
	public class SuperDescriptionDBRow : IGoogle2uRow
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
		/// Each text is trimmed before storage, so a null argument makes Trim throw a
		/// NullReferenceException.
		/// </summary>
		public SuperDescriptionDBRow(string __ID, string __English, string __Japanese, string __German, string __Spanish, string __Chinese, string __Italian, string __French, string __Korean, string __Portuguese
		)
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
		/// Always nine, which matches the column cases 0 to 8 below.
		/// </summary>
		public int Length
		{
			get
			{
				return 9;
			}
		}
	
		public string this [int i]
		{
			get
			{
				return GetStringDataByIndex (i);
			}
		}

		/// <summary>
		/// Index 0 is English and 8 is Portuguese; for example, index 1 returns the Japanese text.
		/// Indexes outside 0 to 8 return string.Empty.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string result = string.Empty;
			switch (index)
			{
				case 0:
					result = _English.ToString();
					break;
				case 1:
					result = _Japanese.ToString();
					break;
				case 2:
					result = _German.ToString();
					break;
				case 3:
					result = _Spanish.ToString();
					break;
				case 4:
					result = _Chinese.ToString();
					break;
				case 5:
					result = _Italian.ToString();
					break;
				case 6:
					result = _French.ToString();
					break;
				case 7:
					result = _Korean.ToString();
					break;
				case 8:
					result = _Portuguese.ToString();
					break;
			}
			return result;
		}

		/// <summary>
		/// Matches exact, case-sensitive language names; a name outside the nine columns returns
		/// string.Empty.
		/// </summary>
		public string GetStringData(string colID)
		{
			string result = string.Empty;
			switch (colID)
			{
				case "English":
					result = _English.ToString();
					break;
				case "Japanese":
					result = _Japanese.ToString();
					break;
				case "German":
					result = _German.ToString();
					break;
				case "Spanish":
					result = _Spanish.ToString();
					break;
				case "Chinese":
					result = _Chinese.ToString();
					break;
				case "Italian":
					result = _Italian.ToString();
					break;
				case "French":
					result = _French.ToString();
					break;
				case "Korean":
					result = _Korean.ToString();
					break;
				case "Portuguese":
					result = _Portuguese.ToString();
					break;
			}
			return result;
		}
		/// <summary>
		/// Produces "{English : text} {Japanese : text} " and so on for all nine columns, leaving a
		/// trailing space.
		/// </summary>
		public override string ToString()
		{
			string result = string.Empty;
			result += "{English : " + _English.ToString() + "} ";
			result += "{Japanese : " + _Japanese.ToString() + "} ";
			result += "{German : " + _German.ToString() + "} ";
			result += "{Spanish : " + _Spanish.ToString() + "} ";
			result += "{Chinese : " + _Chinese.ToString() + "} ";
			result += "{Italian : " + _Italian.ToString() + "} ";
			result += "{French : " + _French.ToString() + "} ";
			result += "{Korean : " + _Korean.ToString() + "} ";
			result += "{Portuguese : " + _Portuguese.ToString() + "} ";
			return result;
		}
	}
}
