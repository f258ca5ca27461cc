/*
 * Provides localized character names. CharacterNameDBRow stores nine trimmed language columns, and
 * CharacterNameDB holds one row per character in a lazily built singleton. A lookup by rowIds
 * casts the value to a position in Rows, and a lookup by name parses it into rowIds first, so the
 * enum numbering, the rowNames array and the order of the Rows.Add calls have to agree. Columns
 * with no translation hold empty strings, and readers get string.Empty back for them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u {
	[System.Serializable]
	public class CharacterNameDBRow : IGoogle2uRow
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
		/// The ID argument only labels the call and is dropped. Trim is called on each of the nine
		/// language arguments, so all of them must be non-null.
		/// </summary>
		public CharacterNameDBRow(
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
        /// <summary>
        /// Reports the nine language columns, so callers can loop i from 0 to Length - 1 over the
        /// indexer.
        /// </summary>
        public int Length {
            get {
                return 9;
            }
        }
        /// <summary>
        /// Delegates to GetStringDataByIndex, so row[7] on the Buddy row returns its Korean column
        /// and row[-1] returns an empty string.
        /// </summary>
        public string this[int i] {
            get {
                return GetStringDataByIndex(i);
            }
        }
        /// <summary>
        /// Maps positions to columns in a fixed order. If a column is added or reordered, this
        /// switch, GetStringData, ToString and Length have to change together.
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
        /// Column names are compared with ordinary case-sensitive string switch semantics, so only
        /// the nine exact names listed return data.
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
		/// Concatenates every column, including empty ones, so a row with only English, Japanese
		/// and Korean text still prints all nine labels.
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
    public sealed class CharacterNameDB : IGoogle2uDB
    {
        /// <summary>
        /// Values run from 0 to 18 without gaps, and each value is a position in Rows. A new
        /// character therefore goes at 19, together with a matching rowNames entry and a Rows.Add
        /// call at the end.
        /// </summary>
        public enum rowIds
        {
			Null	=	0,
			Buddy	=	1,
			Chloe	=	2,
			Sparky	=	3,
			Boaris	=	4,
			Cluck	=	5,
			Bubbles	=	6,
			Aura	=	7,
			Fury	=	8,
			Hurg	=	9,
			Lucy	=	10,
			Scorch	=	11,
			Quad	=	12,
			Scratch	=	13,
			Steambot	=	14,
			VirtuOS	=	15,
			Flubbs	=	16,
			Kurt	=	17,
			Shade	=	18,
        }
        public string[] rowNames = 
        {
			"Null",
			"Buddy",
			"Chloe",
			"Sparky",
			"Boaris",
			"Cluck",
			"Bubbles",
			"Aura",
			"Fury",
			"Hurg",
			"Lucy",
			"Scorch",
			"Quad",
			"Scratch",
			"Steambot",
			"VirtuOS",
			"Flubbs",
			"Kurt",
			"Shade",
      	};
        public List<CharacterNameDBRow> Rows = new List<CharacterNameDBRow>();
        /// <summary>
        /// Row 0, Null, fills only the English column. The remaining rows give English, Japanese
        /// and Korean names and leave the other six columns empty.
        /// </summary>
        private CharacterNameDB()
        {
            Rows.Add(new CharacterNameDBRow("Null","Null","","","","","","","",""));
            Rows.Add(new CharacterNameDBRow("Buddy","Buddy","バディ", "", "", "", "", "", "버디", ""));
            Rows.Add(new CharacterNameDBRow("Chloe","Chloe","クロエ", "", "", "", "", "", "클로이", ""));
            Rows.Add(new CharacterNameDBRow("Sparky","Sparky","スパーキー", "", "", "", "", "", "스파키", ""));
            Rows.Add(new CharacterNameDBRow("Boaris","Boaris","ボラリス", "", "", "", "", "", "보리스", ""));
            Rows.Add(new CharacterNameDBRow("Cluck","Cluck","クラック", "", "", "", "", "", "클럭", ""));
            Rows.Add(new CharacterNameDBRow("Bubbles","Bubbles","バブルス", "", "", "", "", "", "버블스", ""));
            Rows.Add(new CharacterNameDBRow("Aura","Aura","オーラ", "", "", "", "", "", "오라", ""));
            Rows.Add(new CharacterNameDBRow("Fury","Fury","フューリー", "", "", "", "", "", "퓨리", ""));
            Rows.Add(new CharacterNameDBRow("Hurg","Hurg","ハーグ", "", "", "", "", "", "허그", ""));
            Rows.Add(new CharacterNameDBRow("Lucy","Lucy","ルーシー", "", "", "", "", "", "루시", ""));
            Rows.Add(new CharacterNameDBRow("Scorch","Scorch","スコーチ", "", "", "", "", "", "스코치", ""));
            Rows.Add(new CharacterNameDBRow("Quad","Quad","クアッド", "", "", "", "", "", "쿼드", ""));
            Rows.Add(new CharacterNameDBRow("Scratch","Scratch","スクラッチ", "", "", "", "", "", "스크래치", ""));
            Rows.Add(new CharacterNameDBRow("Steambot","Steambot","スチームボット", "", "", "", "", "", "스팀보트", ""));
            Rows.Add(new CharacterNameDBRow("VirtuOS","VirtuOS","ヴィルツOS", "", "", "", "", "", "버츄OS", ""));
            Rows.Add(new CharacterNameDBRow("Flubbs","Flubbs","フラブス", "", "", "", "", "", "플럽스", ""));
            Rows.Add(new CharacterNameDBRow("Kurt","Kurt","クルト", "", "", "", "", "", "커트", ""));
            Rows.Add(new CharacterNameDBRow("Shade","Shade","シェード", "", "", "", "", "", "셰이드", ""));
        }
        public static CharacterNameDB Instance
        {
        	get
        	{
            	return NestedCharacterNameDB.instance;
        	}
        }
        
        /// <summary>
        /// Holding instance in a nested class with an explicit static constructor means the table
        /// is built on the first Instance read, not when CharacterNameDB itself is first touched.
        /// </summary>
        class NestedCharacterNameDB
        {
            static NestedCharacterNameDB(){}
            internal static readonly CharacterNameDB instance = new CharacterNameDB();
        }
        
        /// <summary>
        /// Enum.Parse also accepts comma-separated names and ORs their values: "Buddy,Chloe" gives
        /// 1 | 2 = 3 and returns the Sparky row. Any ArgumentException, whether from parsing or
        /// from an index past 18, is logged and null is returned.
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
        /// Indexes Rows by the enum's numeric value, so Shade = 18 reads the nineteenth row.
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
        /// Typed form of the enum lookup; GetRow(rowIds.Lucy) returns Rows[10].
        /// </summary>
        public CharacterNameDBRow GetRow(rowIds in_RowID)
        {
            CharacterNameDBRow r = null;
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
        /// Typed form of the name lookup. The same Enum.Parse rules decide which row, if any, comes
        /// back, and failures are logged with the offending string.
        /// </summary>
        public CharacterNameDBRow GetRow(string in_RowString)
        {
            CharacterNameDBRow r = null;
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
