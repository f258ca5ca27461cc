/*
 * Defines a nine-language text row and a singleton table of five such rows, indexed 0 to 4 by the
 * rowIds enum. Each row trims its texts when it is constructed and serves them by column position
 * or by language name, returning an empty string for any position or name it does not recognize.
 * The table builds its rows once, lazily, in enum order, and its lookups convert an enum value or
 * a parsed name into a list index. In this table only the English column holds text; every other
 * column is empty, and so is every column of the Null row.
 */
using System;
using System.Collections.Generic;
using Google2u;
using UnityEngine;

namespace Google2u
{
	/// <summary>
	/// Serializable, so its public string fields can be stored by the serializer; the nine fields
	/// follow the fixed column order English through Portuguese that every accessor below uses.
	/// </summary>
	[System.Serializable]
	public class SpecialEventDBRow : IGoogle2uRow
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
		/// Each text is trimmed of surrounding whitespace before it is stored, so every argument
		/// must be non-null or Trim throws a NullReferenceException.
		/// </summary>
		public SpecialEventDBRow(string __ID, string __English, string __Japanese, string __German, string __Spanish, string __Chinese, string __Italian, string __French, string __Korean, string __Portuguese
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
		/// Fixed column count that matches the nine cases of GetStringDataByIndex, whose valid
		/// indexes are 0 to 8.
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
		/// Index 0 is English, 1 Japanese, and so on up to 8 Portuguese; any other index, negative
		/// or too large, falls through the switch and returns string.Empty rather than throwing.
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
		/// Matches the exact, case-sensitive language name, so "english" or an unknown name returns
		/// string.Empty; with this table's data, every name except "English" also yields an empty
		/// string.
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
		/// Builds one "{Language : text} " segment per column in column order, each followed by a
		/// space; for the Beginner row the result starts "{English : BEGINNER} {Japanese : } ".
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

	public sealed class SpecialEventDB : IGoogle2uDB
	{

		/// <summary>
		/// Names are in the same order as rowIds and as the rows the constructor adds; rowNames[2]
		/// is "Veteran", whose enum value is 2 and whose row is Rows[2].
		/// </summary>
		public string[]	rowNames =  { "Null","Beginner","Veteran","Elite","Legendary" };

		public enum rowIds
		{
			Null,
			Beginner,
			Veteran,
			Elite,
			Legendary

		}

		/// <summary>
		/// List position equals enum value, so the list must hold exactly the five rows in
		/// declaration order.
		/// </summary>
		public List<SpecialEventDBRow> Rows = new List<SpecialEventDBRow>();

		private  SpecialEventDB()
		{
			Rows.Add( 		new SpecialEventDBRow(	"Null",	""	,	""	,	""	,	""	,	""	,	""	,	""	,	""	,	""	));
			Rows.Add( 		new SpecialEventDBRow(	"Beginner",	"BEGINNER"	,	""	,	""	,	""	,	""	,	""	,	""	,	""	,	""	));
			Rows.Add( 		new SpecialEventDBRow(	"Veteran",	"VETERAN"	,	""	,	""	,	""	,	""	,	""	,	""	,	""	,	""	));
			Rows.Add( 		new SpecialEventDBRow(	"Elite",	"ELITE"	,	""	,	""	,	""	,	""	,	""	,	""	,	""	,	""	));
			Rows.Add( 		new SpecialEventDBRow(	"Legendary",	"LEGENDARY"	,	""	,	""	,	""	,	""	,	""	,	""	,	""	,	""	));

		}

		/// <summary>
		/// Returns the single instance held by the nested class, created the first time this getter
		/// runs.
		/// </summary>
		public static SpecialEventDB Instance
		{
			get
			{
				return NestedSpecialEventDB.instance;
			}
		}

		/// <summary>
		/// The empty static constructor ties initialization of instance to the first access of this
		/// nested type.
		/// </summary>
		private class NestedSpecialEventDB
		{
			//Explicit static constructor to tell c# compiler not to mark type as beforefieldinit.
			static NestedSpecialEventDB()
			{
			}
			internal static readonly SpecialEventDB instance = new SpecialEventDB();
		}



		/// <summary>
		/// Parses the name case-sensitively, so "Elite" gives 3 and Rows[3]; "elite", empty or null
		/// input throws ArgumentException or a subclass, which is logged before null is returned.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow result = null;
			try
			{
				result = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException e)
			{
				Debug.LogError(in_RowString+ " is not a member of the rowIds enumeration.");
			}
			return result;
		}

		/// <summary>
		/// Uses the enum value directly as the list index; Legendary is 4, the last row.
		/// </summary>
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow returnVal = null;

			try{
				returnVal = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException inE)
			{
				Debug.LogError(in_RowID.ToString()+" not found: "+inE.Message);
			}
			return returnVal;
		}

		public SpecialEventDBRow GetRow(rowIds in_RowID)
		{
			SpecialEventDBRow returnVal = null;

			try{
				returnVal = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException inE)
			{
				Debug.LogError(in_RowID.ToString()+" not found: "+inE.Message);
			}
			return returnVal;
		}

		/// <summary>
		/// Typed version of the string lookup, with the same parsing, logging and null result on
		/// failure.
		/// </summary>
		public SpecialEventDBRow GetRow(string in_RowString)
		{
			SpecialEventDBRow result = null;
			try
			{
				result = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException e)
			{
				Debug.LogError(in_RowString+ " is not a member of the rowIds enumeration.");
			}
			return result;
		}


	}
}
