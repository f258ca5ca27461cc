/*
 * Holds one row of prompt text in nine languages and lets callers read a column by position, by
 * language name or all at once as a debug string. The constructor trims each text. Positions 0 to
 * 8 used by GetStringDataByIndex and the indexer follow the field order, and Length reports that
 * count.
 */
using System;
using UnityEngine;

namespace Google2u
{
	[Serializable]
	public class PromptsDBRow : IGoogle2uRow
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
		/// __ID is accepted but not stored. Each text argument must be non-null, because calling
		/// Trim on null throws NullReferenceException.
		/// </summary>
		public PromptsDBRow(

			string __ID
,			string __English,			string __Japanese,			string __German,			string __Spanish,			string __Chinese,			string __Italian,			string __French,			string __Korean,			string __Portuguese			)
{
			_English = __English.Trim ();			_Japanese = __Japanese.Trim ();			_German = __German.Trim ();			_Spanish = __Spanish.Trim ();			_Chinese = __Chinese.Trim ();			_Italian = __Italian.Trim ();			_French = __French.Trim ();			_Korean = __Korean.Trim ();			_Portuguese = __Portuguese.Trim ();}


		/// <summary>
		/// Fixed at 9 to match the cases in GetStringDataByIndex, so both must change together when
		/// a language is added.
		/// </summary>
		public int Length{get{return 9;}}
		public string this[int i] { get { return GetStringDataByIndex(i); } }



		/// <summary>
		/// An index outside 0 to 8, including a negative one, matches no case and returns an empty
		/// string rather than throwing.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string strRet = string.Empty;

			switch (index) {

			case 0:
				strRet = _English.ToString ();
				break;
			case 1:
				strRet = _Japanese.ToString ();
				break;
			case 2:
				strRet = _German.ToString ();
				break;
			case 3:
				strRet = _Spanish.ToString ();
				break;
			case 4:
				strRet = _Chinese.ToString ();
				break;
			case 5:
				strRet = _Italian.ToString ();
				break;
			case 6:
				strRet = _French.ToString ();
				break;
			case 7:
				strRet = _Korean.ToString ();
				break;
			case 8:
				strRet = _Portuguese.ToString ();
				break;
			}

			return strRet;
		}

		/// <summary>
		/// Matching is exact and case-sensitive: "korean" returns an empty string, while "Korean"
		/// returns _Korean.
		/// </summary>
		public string GetStringData(string colID)
		{
			string strRet = string.Empty;

			switch (colID) {

			case "English":
				strRet = _English.ToString ();
				break;
			case "Japanese":
				strRet = _Japanese.ToString ();
				break;
			case "German":
				strRet = _German.ToString ();
				break;
			case "Spanish":
				strRet = _Spanish.ToString ();
				break;
			case "Chinese":
				strRet = _Chinese.ToString ();
				break;
			case "Italian":
				strRet = _Italian.ToString ();
				break;
			case "French":
				strRet = _French.ToString ();
				break;
			case "Korean":
				strRet = _Korean.ToString ();
				break;
			case "Portuguese":
				strRet = _Portuguese.ToString ();
				break;
			}

			return strRet;
		}

		/// <summary>
		/// Builds "{English : text} {Japanese : text} ..." with a trailing space after the last
		/// brace. A null field makes it throw.
		/// </summary>
		public override string ToString() 
		{
			string str = string.Empty;

			str += "{English : "+_English.ToString()+"} ";
			str += "{Japanese : "+_Japanese.ToString()+"} ";
			str += "{German : "+_German.ToString()+"} ";
			str += "{Spanish : "+_Spanish.ToString()+"} ";
			str += "{Chinese : "+_Chinese.ToString()+"} ";
			str += "{Italian : "+_Italian.ToString()+"} ";
			str += "{French : "+_French.ToString()+"} ";
			str += "{Korean : "+_Korean.ToString()+"} ";
			str += "{Portuguese : "+_Portuguese.ToString()+"} ";

return str;		}
	}
}
