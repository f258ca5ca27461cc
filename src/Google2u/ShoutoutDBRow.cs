/*
 * Holds one entry's text in nine language columns, trimmed on construction, and reads them back by
 * position, by exact column name or as one combined string. Its layout and behaviour match
 * RaceDBRow.
 */
using System;

namespace Google2u
{
	[Serializable]
	public class ShoutoutDBRow : IGoogle2uRow
	{
		
		#region Constructor
		
		/// <summary>
		/// The __ID argument is not stored. Texts are trimmed, and a null argument makes Trim
		/// throw.
		/// </summary>
		public ShoutoutDBRow(string __ID, string __English, string __Japanese, string __German, string __Spanish, string __Chinese, string __Italian, string __French, string __Korean, string __Portuguese)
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
		
		#endregion
		
		#region C# array-type accessors
		
		public int Length
		{
			get {return 9;}
		}
		
		public string this[int i]
		{
			get {return GetStringDataByIndex(i);}
		}
		
		#endregion
		
		#region Data Getters
		
		/// <summary>
		/// Index 0 is English and index 8 is Portuguese, in the order that Length counts. An
		/// out-of-range index returns an empty string.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string returnvalue = string.Empty;
			switch(index)
			{
			case 0:
				returnvalue = _English.ToString();
				break;
			case 1:
				returnvalue = _Japanese.ToString();
				break;
			case 2:
				returnvalue = _German.ToString();
				break;
			case 3:
				returnvalue = _Spanish.ToString();
				break;
			case 4:
				returnvalue = _Chinese.ToString();
				break;
			case 5:
				returnvalue = _Italian.ToString();
				break;
			case 6:
				returnvalue = _French.ToString();
				break;
			case 7:
				returnvalue = _Korean.ToString();
				break;
			case 8:
				returnvalue = _Portuguese.ToString();
				break;
			}
			return returnvalue;
		}
		
		/// <summary>
		/// Accepts exact, case-sensitive names only: "French" returns _French, while "FRENCH"
		/// returns an empty string.
		/// </summary>
		public string GetStringData(string colID)
		{
			string returnvalue = string.Empty;
			switch(colID)
			{
			case "English":
				returnvalue = _English.ToString();
				break;
			case "Japanese":
				returnvalue = _Japanese.ToString();
				break;
			case "German":
				returnvalue = _German.ToString();
				break;
			case "Spanish":
				returnvalue = _Spanish.ToString();
				break;
			case "Chinese":
				returnvalue = _Chinese.ToString();
				break;
			case "Italian":
				returnvalue = _Italian.ToString();
				break;
			case "French":
				returnvalue = _French.ToString();
				break;
			case "Korean":
				returnvalue = _Korean.ToString();
				break;
			case "Portuguese":
				returnvalue = _Portuguese.ToString();
				break;
			}
			return returnvalue;
		}
		
		#endregion
		
		#region ToString
		
		/// <summary>
		/// Builds one string with every column as a "{Name : text} " pair, ending in a space.
		/// </summary>
		public override string ToString()
		{
			string returnvalue = string.Empty;
			returnvalue += "{English : " + _English.ToString() + "} ";
			returnvalue += "{Japanese : " + _Japanese.ToString() + "} ";
			returnvalue += "{German : " + _German.ToString() + "} ";
			returnvalue += "{Spanish : " + _Spanish.ToString() + "} ";
			returnvalue += "{Chinese : " + _Chinese.ToString() + "} ";
			returnvalue += "{Italian : " + _Italian.ToString() + "} ";
			returnvalue += "{French : " + _French.ToString() + "} ";
			returnvalue += "{Korean : " + _Korean.ToString() + "} ";
			returnvalue += "{Portuguese : " + _Portuguese.ToString() + "} ";
			return returnvalue;
		}
		
		#endregion
		
		#region Public var
		
		/// <summary>
		/// Public, changeable fields that all the accessors read. Setting one to null makes the
		/// getters throw when they call ToString on it.
		/// </summary>
		public string _English;
		public string _Japanese;
		public string _German;
		public string _Spanish;
		public string _Chinese;
		public string _Italian;
		public string _French;
		public string _Korean;
		public string _Portuguese;
		
		#endregion
		
	} // DO NOT REMOVE - Google2u <End Row>
}
