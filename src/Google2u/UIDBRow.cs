/*
 * Holds one localised UI string in nine language fields and serves it by column position or by
 * column name. The constructor trims every argument and Length reports the nine columns. The
 * indexer forwards to GetStringDataByIndex, so callers can loop i from 0 to Length - 1 to read
 * each language in declaration order.
 */
using System;
using UnityEngine;
namespace Google2u 
{
	[Serializable]
	public class UIDBRow : IGoogle2uRow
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
		/// No text argument may be null, because Trim is called on each one. Surrounding spaces are
		/// stripped, so " Start " is stored as "Start".
		/// </summary>
		public UIDBRow(
			string
			__ID,
			string __English,
			string __Japanese,
			string __German,
			string __Spanish,
			string __Chinese,
			string __Italian,
			string __French,
			string __Korean,
			string __Portuguese)
		{
					this._English = __English.Trim();
		this._Japanese = __Japanese.Trim();
		this._German = __German.Trim();
		this._Spanish = __Spanish.Trim();
		this._Chinese = __Chinese.Trim();
		this._Italian = __Italian.Trim();
		this._French = __French.Trim();
		this._Korean = __Korean.Trim();
		this._Portuguese = __Portuguese.Trim();
				}
			public int Length
		{
			get {return 9;}
		}
		public string this[int i] { get { return GetStringDataByIndex(i);}}
		/// <summary>
		/// Index 0 is English and 8 is Portuguese. Any other value leaves the initial empty string,
		/// so out-of-range reads return "" instead of throwing.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			System.String value = string.Empty;
			switch (index)
			{
			case 0:
				value = this._English.ToString();
				break;
			case 1:
				value = this._Japanese.ToString();
				break;
			case 2:
				value = this._German.ToString();
				break;
			case 3:
				value = this._Spanish.ToString();
				break;
			case 4:
				value = this._Chinese.ToString();
				break;
			case 5:
				value = this._Italian.ToString();
				break;
			case 6:
				value = this._French.ToString();
				break;
			case 7:
				value = this._Korean.ToString();
				break;
			case 8:
				value = this._Portuguese.ToString();
				break;
			}
			return value;
		}
		/// <summary>
		/// Column names are compared exactly, without the leading underscore and with case
		/// significant. An unmatched name, including null, falls through the switch and returns an
		/// empty string.
		/// </summary>
		public string GetStringData(string colID)
		{
			System.String value = string.Empty;
			switch (colID)
			{
			case "English":
				value = this._English.ToString();
				break;
			case "Japanese":
				value = this._Japanese.ToString();
				break;
			case "German":
				value = this._German.ToString();
				break;
			case "Spanish":
				value = this._Spanish.ToString();
				break;
			case "Chinese":
				value = this._Chinese.ToString();
				break;
			case "Italian":
				value = this._Italian.ToString();
				break;
			case "French":
				value = this._French.ToString();
				break;
			case "Korean":
				value = this._Korean.ToString();
				break;
			case "Portuguese":
				value = this._Portuguese.ToString();
				break;
			}
			return value;
		}
		/// <summary>
		/// Produces one "{Language : text} " pair per field in declaration order, which leaves a
		/// trailing space after the last pair.
		/// </summary>
		public override string ToString()
		{
			string objToString = string.Empty;
			objToString += "{" + "English" + " : " + this._English.ToString() + "} "; 
			objToString += "{" + "Japanese" + " : " + this._Japanese.ToString() + "} "; 
			objToString += "{" + "German" + " : " + this._German.ToString() + "} "; 
			objToString += "{" + "Spanish" + " : " + this._Spanish.ToString() + "} "; 
			objToString += "{" + "Chinese" + " : " + this._Chinese.ToString() + "} "; 
			objToString += "{" + "Italian" + " : " + this._Italian.ToString() + "} "; 
			objToString += "{" + "French" + " : " + this._French.ToString() + "} "; 
			objToString += "{" + "Korean" + " : " + this._Korean.ToString() + "} "; 
			objToString += "{" + "Portuguese" + " : " + this._Portuguese.ToString() + "} "; 
			return objToString;
		}
	}
}
