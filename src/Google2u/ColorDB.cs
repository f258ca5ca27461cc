/*
 * Defines a nine-language text row and a singleton table of colour names keyed by an upper-case
 * rowIds enum. ColorDBRow trims its columns when constructed and returns them by position or by
 * exact column name, giving string.Empty for unknown keys. ColorDB adds its rows in enum order, so
 * enum lookups index Rows directly. String lookups parse the name first, and they log and return
 * null when parsing or indexing fails.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u {
	[System.Serializable]
	public class ColorDBRow : IGoogle2uRow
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
        private static Dictionary<string, int> sm_EnglishAbbrIndexMap = null;

		/// <summary>
		/// Arguments follow the column order ID, English, Japanese, German, Spanish, Chinese,
		/// Italian, French, Korean, Portuguese. The ID is discarded and the rest are trimmed, so
		/// none of those nine may be null.
		/// </summary>
		public ColorDBRow(
			string __ID,
			string __English,
			string __Japanese,
			string __German,
			string __Spanish,
			string __Chinese,
			string __Italian,
			string __French,
			string __Korean,
			string __Portuguese			)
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
        public int Length {
            get {
                return 9;
            }
        }
        public string this[int i] {
            get {
                return GetStringDataByIndex(i);
            }
        }
        /// <summary>
        /// Index 0 is English through 8 for Portuguese, and out-of-range indexes return
        /// string.Empty. For the NONE row every index yields text, while RED yields empty strings
        /// at indexes 2 through 6 and at 8.
        /// </summary>
        public string GetStringDataByIndex(int index)
        {
            string ret = string.Empty;
            switch(index)
            {
                case 0:
                    ret = _English.ToString();
                    break;
                case 1:
                    ret = _Japanese.ToString();
                    break;
                case 2:
                    ret = _German.ToString();
                    break;
                case 3:
                    ret = _Spanish.ToString();
                    break;
                case 4:
                    ret = _Chinese.ToString();
                    break;
                case 5:
                    ret = _Italian.ToString();
                    break;
                case 6:
                    ret = _French.ToString();
                    break;
                case 7:
                    ret = _Korean.ToString();
                    break;
                case 8:
                    ret = _Portuguese.ToString();
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Compares colID exactly: "German" on the NONE row returns "NONE", on RED it returns an
        /// empty string, and "german" returns empty for both.
        /// </summary>
        public string GetStringData(string colID)
        {
            string ret = string.Empty;
            switch(colID)
            {
                case "English":
                    ret = _English.ToString();
                    break;
                case "Japanese":
                    ret = _Japanese.ToString();
                    break;
                case "German":
                    ret = _German.ToString();
                    break;
                case "Spanish":
                    ret = _Spanish.ToString();
                    break;
                case "Chinese":
                    ret = _Chinese.ToString();
                    break;
                case "Italian":
                    ret = _Italian.ToString();
                    break;
                case "French":
                    ret = _French.ToString();
                    break;
                case "Korean":
                    ret = _Korean.ToString();
                    break;
                case "Portuguese":
                    ret = _Portuguese.ToString();
                    break;
            }
            return ret;
        }

		/// <summary>
		/// Builds a single debug string by repeated concatenation; for the RED row it begins with
		/// {English : Red}.
		/// </summary>
		public override string ToString()
		{
            string ret = string.Empty;
			ret += "{English : "+_English.ToString()+"} ";
			ret += "{Japanese : "+_Japanese.ToString()+"} ";
			ret += "{German : "+_German.ToString()+"} ";
			ret += "{Spanish : "+_Spanish.ToString()+"} ";
			ret += "{Chinese : "+_Chinese.ToString()+"} ";
			ret += "{Italian : "+_Italian.ToString()+"} ";
			ret += "{French : "+_French.ToString()+"} ";
			ret += "{Korean : "+_Korean.ToString()+"} ";
			ret += "{Portuguese : "+_Portuguese.ToString()+"} ";
			return ret;
		}
	}
    public sealed class ColorDB : IGoogle2uDB
    {
        /// <summary>
        /// String lookups must match these upper-case member names, so the English column's "Red"
        /// is not a valid key.
        /// </summary>
        public enum rowIds
        {
			NONE	=	0,
			RED	=	1,
			GREEN	=	2,
			BLUE	=	3,
			YELLOW	=	4,
			PURPLE	=	5,
        }
        public string[] rowNames = 
        {
			"NONE",
			"RED",
			"GREEN",
			"BLUE",
			"YELLOW",
			"PURPLE",
      	};
        public List<ColorDBRow> Rows = new List<ColorDBRow>();
        /// <summary>
        /// NONE is the only row with text in every column; the other rows fill three columns and
        /// leave six empty. Insertion order sets each colour's index, matching RED = 1 through
        /// PURPLE = 5.
        /// </summary>
        private ColorDB()
        {
            Rows.Add(new ColorDBRow("NONE","NONE","なし", "NONE", "NONE", "NONE", "NONE", "NONE", "なし", "NONE"));
            Rows.Add(new ColorDBRow("RED","Red","赤", "", "", "", "", "", "赤", ""));
            Rows.Add(new ColorDBRow("GREEN","Green","緑", "", "", "", "", "", "緑", ""));
            Rows.Add(new ColorDBRow("BLUE","Blue","青", "", "", "", "", "", "青", ""));
            Rows.Add(new ColorDBRow("YELLOW","Yellow","黄", "", "", "", "", "", "黄", ""));
            Rows.Add(new ColorDBRow("PURPLE","Purple","紫", "", "", "", "", "", "紫", ""));
        }
        public static ColorDB Instance
        {
        	get
        	{
            	return NestedColorDB.instance;
        	}
        }
        
        /// <summary>
        /// A nested holder with an explicit static constructor, so ColorDB is constructed on the
        /// first Instance access and only once.
        /// </summary>
        class NestedColorDB
        {
            static NestedColorDB(){}
            internal static readonly ColorDB instance = new ColorDB();
        }
        
        /// <summary>
        /// The parse is case-sensitive: "RED" resolves to 1, while "Red" throws ArgumentException,
        /// which is caught, logged and turned into a null result.
        /// </summary>
        public IGoogle2uRow GetGenRow(string in_RowString)
        {
            IGoogle2uRow r = null;
            try
            {
                r = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch(ArgumentException)
            {
                UnityEngine.Debug.LogError(in_RowString+" is not a member of the rowIds enumeration.");
            }
            return r;
        }
        
        /// <summary>
        /// Returns the row stored at the enum's numeric position.
        /// </summary>
        public IGoogle2uRow GetGenRow(rowIds in_RowID)
        {
            IGoogle2uRow r = null;
            try
            {
                r = Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException e)
            {
                UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return r;
        }
        
        /// <summary>
        /// Typed enum lookup; GetRow(rowIds.PURPLE) returns Rows[5].
        /// </summary>
        public ColorDBRow GetRow(rowIds in_RowID)
        {
            ColorDBRow r = null;
            try
            {
                r = Rows[(int)in_RowID];
            }
            catch(KeyNotFoundException e)
            {
                UnityEngine.Debug.LogError(in_RowID+" not found: "+e.Message);
            }
            return r;
        }
        
        /// <summary>
        /// Typed name lookup that shares the parse rules of GetGenRow(string), so callers need to
        /// handle a null result.
        /// </summary>
        public ColorDBRow GetRow(string in_RowString)
        {
            ColorDBRow r = null;
            try
            {
                r = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch(ArgumentException)
            {
                UnityEngine.Debug.LogError(in_RowString+" is not a member of the rowIds enumeration.");
            }
            return r;
        }
        
    }
}
