/*
 * Defines RaceDBRow, which stores one entry's text in nine language columns, and RaceDB, a lazily
 * created single object holding nine such rows in a list. RaceDB's private constructor adds the
 * rows in rowIds order. Lookups by enum value, or by a name parsed into rowIds, use that value as
 * the list position. RaceDBRow exposes its columns by index, by column name and through ToString.
 */
using System;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// Marked Serializable, so serializers that honour the attribute, such as Unity's, can store
	/// its public fields.
	/// </summary>
	[Serializable]
	public class RaceDBRow : IGoogle2uRow
	{
		
		#region Constructor
		
		/// <summary>
		/// Discards __ID, so the row keeps no record of its name, which exists only in RaceDB's
		/// enum and rowNames. Each text is trimmed, so " Puff " is stored as "Puff", and a null
		/// text makes Trim throw NullReferenceException.
		/// </summary>
		public RaceDBRow(string __ID, string __English, string __Japanese, string __German, string __Spanish, string __Chinese, string __Italian, string __French, string __Korean, string __Portuguese)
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
		
		/// <summary>
		/// Fixed at nine, the number of language columns, matching the valid indexes 0 to 8 of
		/// GetStringDataByIndex.
		/// </summary>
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
		/// Maps indexes 0 to 8 to English, Japanese, German, Spanish, Chinese, Italian, French,
		/// Korean and Portuguese. Any other index, such as 9 or -1, matches no case and returns an
		/// empty string instead of throwing.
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
		/// Matches the column name exactly and case-sensitively: "Korean" returns _Korean, while
		/// "korean", an unknown name or null returns an empty string.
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
		/// Lists all nine columns as "{Name : text} " pairs, e.g. "{English : Puff} ..." with a
		/// trailing space. A field set to null after construction makes this throw.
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
		/// Public and writable. Every getter reads these directly, so any change after construction
		/// shows in all accessors.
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
	
	public sealed class RaceDB : IGoogle2uDB
	{
		
		#region Static Methods
		
		/// <summary>
		/// Same lazy holder as in PromptsDB: the explicit static constructor delays building RaceDB
		/// until Instance is first read.
		/// </summary>
		private class NestedRaceDB
		{
			// Explicit static constructor to tell C# compiler
			// not to mark type as beforefieldinit
			static NestedRaceDB()
			{
			}
			
			internal static readonly RaceDB instance = new RaceDB();
		}
		
		#endregion
		
		#region IGoogle2uDB Methods
		
		/// <summary>
		/// Parses the name, case-sensitively, into rowIds and uses its value as the position in
		/// Rows; e.g. "Robot" gives 4, which is the fifth row. A bad name is logged and the method
		/// returns null.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow row = null;
			try
			{
				row = Rows[(int)(rowIds)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException)
			{
				UnityEngine.Debug.LogError( in_RowString + " is not a member of the rowIds enumeration.");
			}
			return row;
		}
		
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow row = null;
			try
			{
				row = Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException e)
			{
				UnityEngine.Debug.LogError( in_RowID + " not found: " + e.Message);
			}
			return row;
		}		
		
		#endregion
		
		#region RaceDB Methods
		
		public static RaceDB Instance
			{
				get
				{
					return NestedRaceDB.instance;
				}
			}	
		
		public RaceDBRow GetRow(rowIds in_RowID)
		{
			RaceDBRow row = null;
			try
			{
				row = Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException e)
			{
				UnityEngine.Debug.LogError( in_RowID + " not found: " + e.Message);
			}
			return row;
		}		

		public RaceDBRow GetRow(string in_RowString)
		{
			RaceDBRow row = null;
			try
			{
				row = Rows[(int)(rowIds)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException)
			{
				UnityEngine.Debug.LogError( in_RowString + " is not a member of the rowIds enumeration.");
			}
			return row;
		}
		
		#endregion
		
		#region Private C'tor
		
		/// <summary>
		/// Adds the nine rows in exactly rowIds order, from Block to Polynog; the nth Add must
		/// match the nth enum member and the nth rowNames entry.
		/// </summary>
		private RaceDB()
		{
			Rows.Add(new RaceDBRow("Block", "BLOCK", "ブロック", "BLOCK", "BLOCK", "BLOCK", "BLOCK", "BLOCK", "ブロック", "BLOCK"));
			Rows.Add(new RaceDBRow("Puff", "Puff", "パフ", "", "", "", "", "", "パフ", ""));
			Rows.Add(new RaceDBRow("Animal", "Animal", "動物", "", "", "", "", "", "動物", ""));
			Rows.Add(new RaceDBRow("Oddity", "Oddity", "オディティ", "", "", "", "", "", "オディティ", ""));
			Rows.Add(new RaceDBRow("Robot", "Robot", "ロボット", "", "", "", "", "", "ロボット", ""));
			Rows.Add(new RaceDBRow("Pirate", "Pirate", "", "", "", "", "", "", "", ""));
			Rows.Add(new RaceDBRow("Nomner", "Nomner", "", "", "", "", "", "", "", ""));
			Rows.Add(new RaceDBRow("Cyboid", "Cyboid", "", "", "", "", "", "", "", ""));
			Rows.Add(new RaceDBRow("Polynog", "Polynog", "", "", "", "", "", "", "", ""));
		}
		
		#endregion
		
		#region Public var
		
		public string[] rowNames = {
			"Block", "Puff", "Animal", "Oddity", "Robot", "Pirate", "Nomner", "Cyboid", "Polynog"
		};
		
		public enum rowIds
		{
			Block,
			Puff,
			Animal,
			Oddity,
			Robot,
			Pirate,
			Nomner,
			Cyboid,
			Polynog

		};
		
		public List<RaceDBRow> Rows = new List<RaceDBRow>();
		
		#endregion
		
	};
}
