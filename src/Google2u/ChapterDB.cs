/*
 * Defines a nine-language text row type and a singleton table of chapter titles built from those
 * rows. ChapterDBRow trims each column when it is constructed and serves it by position or by
 * column name, returning an empty string for any key it does not recognise. ChapterDB fills Rows
 * in the same order as its rowIds values, so enum lookups index the list directly, while name
 * lookups go through Enum.Parse first. Names that cannot be parsed are logged and yield null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u {
	/// <summary>
	/// Marked Serializable so that its public string columns can be written out by .NET or Unity
	/// serialization.
	/// </summary>
	[System.Serializable]
	public class ChapterDBRow : IGoogle2uRow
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
		/// __ID is accepted but not stored; only the nine language columns are kept. Each of those
		/// arguments is trimmed, so a null argument throws NullReferenceException, and " Text " is
		/// stored as "Text".
		/// </summary>
		public ChapterDBRow(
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
        /// Fixed at 9, the number of language columns, so valid indexer positions run from 0 to
        /// Length - 1.
        /// </summary>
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
        /// Position order is English 0, Japanese 1, German 2, Spanish 3, Chinese 4, Italian 5,
        /// French 6, Korean 7, Portuguese 8. Any other index, whether negative or 9 and above,
        /// falls through the switch and returns string.Empty instead of throwing.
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
        /// Matches the column name exactly and case-sensitively: "Korean" returns _Korean, while
        /// "korean" or an unknown name returns string.Empty.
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
		/// Produces one brace-wrapped pair per column, each followed by a space, e.g. {English :
		/// Scavenger Danger} {Japanese : ...} and so on for Chapter0.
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
    public sealed class ChapterDB : IGoogle2uDB
    {
        /// <summary>
        /// Each value is the row's index in Rows, so Chapter10 = 10 must stay the eleventh Rows.Add
        /// call.
        /// </summary>
        public enum rowIds
        {
			Chapter0	=	0,
			Chapter1	=	1,
			Chapter2	=	2,
			Chapter3	=	3,
			Chapter4	=	4,
			Chapter5	=	5,
			Chapter6	=	6,
			Chapter7	=	7,
			Chapter8	=	8,
			Chapter9	=	9,
			Chapter10	=	10,
        }
        public string[] rowNames = 
        {
			"Chapter0",
			"Chapter1",
			"Chapter2",
			"Chapter3",
			"Chapter4",
			"Chapter5",
			"Chapter6",
			"Chapter7",
			"Chapter8",
			"Chapter9",
			"Chapter10",
      	};
        public List<ChapterDBRow> Rows = new List<ChapterDBRow>();
        /// <summary>
        /// The order of these calls decides the index that each rowIds member resolves to.
        /// Chapter10 has only "???" in the English column, so every other column reads as empty.
        /// </summary>
        private ChapterDB()
        {
            Rows.Add(new ChapterDBRow("Chapter0","Scavenger Danger","スカベンジャー", "", "", "", "", "", "위험한약탈꾼", ""));
            Rows.Add(new ChapterDBRow("Chapter1","Military Madness","軍隊の狂気", "", "", "", "", "", "군사의광기", ""));
            Rows.Add(new ChapterDBRow("Chapter2","Stunning Sight","衝撃の光景", "", "", "", "", "", "눈부신광경", ""));
            Rows.Add(new ChapterDBRow("Chapter3","Clunkers of Evil","おんぼろの悪魔", "", "", "", "", "", "악의고물차", ""));
            Rows.Add(new ChapterDBRow("Chapter4","Glazed Braaains","輝く頭脳", "", "", "", "", "", "멍한뇌", ""));
            Rows.Add(new ChapterDBRow("Chapter5","The Thinkerer","シンカラー", "", "", "", "", "", "생각하는자", ""));
            Rows.Add(new ChapterDBRow("Chapter6","Golden Gauntlet","金色のガントレット", "", "", "", "", "", "황금건틀릿", ""));
            Rows.Add(new ChapterDBRow("Chapter7","Terrors Unleashed","広がる恐怖", "", "", "", "", "", "공포의해방", ""));
            Rows.Add(new ChapterDBRow("Chapter8","Retronaut Attack","レトロノート攻撃", "", "", "", "", "", "시간여행자공격", ""));
            Rows.Add(new ChapterDBRow("Chapter9","Galactic Center","銀河の中心", "", "", "", "", "", "은하의중심", ""));
            Rows.Add(new ChapterDBRow("Chapter10","???", "", "", "", "", "", "", "", ""));
        }
        public static ChapterDB Instance
        {
        	get
        	{
            	return NestedChapterDB.instance;
        	}
        }
        
        /// <summary>
        /// The empty static constructor delays creating instance until Instance is first read, and
        /// the runtime runs that type initializer once.
        /// </summary>
        class NestedChapterDB
        {
            static NestedChapterDB(){}
            internal static readonly ChapterDB instance = new ChapterDB();
        }
        
        /// <summary>
        /// Parses the name into rowIds and indexes Rows with the result. "Chapter3" gives 3 and the
        /// Clunkers of Evil row, and "3" parses to the same value. A misspelt or null name, or a
        /// number beyond 10 such as "11", surfaces as an ArgumentException or a subclass of it; it
        /// is logged and r stays null.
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
        /// No parsing step: the enum value is used as the list index as it stands.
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
        /// Typed counterpart of GetGenRow(rowIds), returning ChapterDBRow so that callers can read
        /// its fields directly.
        /// </summary>
        public ChapterDBRow GetRow(rowIds in_RowID)
        {
            ChapterDBRow r = null;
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
        /// Typed counterpart of GetGenRow(string), with the same parsing and the same null result
        /// on failure.
        /// </summary>
        public ChapterDBRow GetRow(string in_RowString)
        {
            ChapterDBRow r = null;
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
