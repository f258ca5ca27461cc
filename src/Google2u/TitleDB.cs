/*
 * Pairs a row type that holds one title in nine languages with a table of nineteen such titles,
 * built once and shared through a lazily created singleton. TitleDB fills Rows in its private
 * constructor in the same order as rowIds, so a rowIds value or its name converts straight into a
 * list index. Callers fetch a TitleDBRow by enum or by name. They then read a language either by
 * position through the indexer or by column name through GetStringData. A lookup by a name that
 * cannot be resolved logs an error and returns null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u 
{
	/// <summary>
	/// Each field holds one language's text, trimmed of surrounding whitespace when the row is
	/// built. Because the fields are public on a Serializable class, Unity's serializer can also
	/// see them.
	/// </summary>
	[Serializable]
	public class TitleDBRow : IGoogle2uRow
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
		/// No text argument may be null, because Trim on a null string throws a
		/// NullReferenceException. An empty string stays empty.
		/// </summary>
		public TitleDBRow(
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
			/// <summary>
			/// Always 9, matching the nine language fields and the valid indexes 0 to 8 of
			/// GetStringDataByIndex.
			/// </summary>
			public int Length
		{
			get {return 9;}
		}
		public string this[int i] { get { return GetStringDataByIndex(i);}}
		/// <summary>
		/// Maps an index to a field in declaration order, so 7 gives _Korean. Any index outside 0
		/// to 8, including negatives, falls through the switch and yields an empty string rather
		/// than throwing.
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
		/// The column name must match a field name without its underscore, exactly and
		/// case-sensitively. An unknown name such as "english" returns an empty string.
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
		/// Concatenates one braced pair per language, each followed by a space. For example, the
		/// FRIEND row starts with "{English : Canine Wonder} " and ends with "{Portuguese : } "
		/// because its Portuguese text is empty.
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
	
	public sealed class TitleDB : IGoogle2uDB
    {
			public enum rowIds
			{
				NULL,
				FRIEND,
				POPSTAR,
				APPLIANCE,
				WANDERER,
				PILOT,
				PIRATE,
				PIRATE2,
				PRINCESS,
				SCAVENGER,
				NURSE,
				MAGMA,
				HACKER,
				DOCTOR,
				STEAM,
				RADICAL,
				PROTOZOAN,
				DEADEYE,
				INVESTIGATOR
			}
			
			/// <summary>
			/// Lists the rowIds names in enum order, so rowNames[i] names the row at Rows[i].
			/// </summary>
			public string[] rowNames = new string[]
			{
				"NULL",
				"FRIEND",
				"POPSTAR",
				"APPLIANCE",
				"WANDERER",
				"PILOT",
				"PIRATE",
				"PIRATE2",
				"PRINCESS",
				"SCAVENGER",
				"NURSE",
				"MAGMA",
				"HACKER",
				"DOCTOR",
				"STEAM",
				"RADICAL",
				"PROTOZOAN",
				"DEADEYE",
				"INVESTIGATOR"
			};
			
			public List<TitleDBRow>Rows = new List<TitleDBRow>();
			/// <summary>
			/// This private constructor runs once, through NestedTitleDB. Each Add appends at the
			/// next index, so the order must follow rowIds: PIRATE2 is the eighth Add and sits at
			/// index 7, which equals (int)rowIds.PIRATE2. Only the English, Japanese and Korean
			/// texts are filled in; the other languages are empty strings.
			/// </summary>
			TitleDB()
			{
				Rows.Add(new TitleDBRow("NULL", "NULL", "なし", "NULL", "NULL", "NULL", "NULL", "NULL", "없음", "NULL"));
				Rows.Add(new TitleDBRow("FRIEND", "Canine Wonder", "奇跡の犬", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "놀라운개", string.Empty));
				Rows.Add(new TitleDBRow("POPSTAR", "Pop Star", "ポップスター", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "팝스타", string.Empty));
				Rows.Add(new TitleDBRow("APPLIANCE", "Kitchen Appliance", "キッチン家電", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "주방용품", string.Empty));
				Rows.Add(new TitleDBRow("WANDERER", "Willful Wanderer", "気ままな旅人", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "고집센방랑자", string.Empty));
				Rows.Add(new TitleDBRow("PILOT", "Daring Pilot", "恐れ知らずのパイロット", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "대담한파일럿", string.Empty));
				Rows.Add(new TitleDBRow("PIRATE", "Pirate Captain", "海賊船長", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "해적선장", string.Empty));
				Rows.Add(new TitleDBRow("PIRATE2", "Placid Pirate", "冷静な海賊", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "차분한해적", string.Empty));
				Rows.Add(new TitleDBRow("PRINCESS", "Ice Princess", "氷のプリンセス", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "얼음공주", string.Empty));
				Rows.Add(new TitleDBRow("SCAVENGER", "Tiny Scavenger", "小さなスカベンジャー", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "작은약탈자", string.Empty));
				Rows.Add(new TitleDBRow("NURSE", "Battle Nurse", "戦う看護士", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "전투간호사", string.Empty));
				Rows.Add(new TitleDBRow("MAGMA", "Magma Agent", "マグマエージェント", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "마그마요원", string.Empty));
				Rows.Add(new TitleDBRow("HACKER", "Super Hacker", "スーパーハッカー", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "슈퍼해커", string.Empty));
				Rows.Add(new TitleDBRow("DOCTOR", "Crazy Doctor", "マッドドクター", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "미친의사", string.Empty));
				Rows.Add(new TitleDBRow("STEAM", "Steam Machine", "蒸気マシン", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "스팀기계", string.Empty));
				Rows.Add(new TitleDBRow("RADICAL", "Radical Robot", "過激派ロボット", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "급진적로봇", string.Empty));
				Rows.Add(new TitleDBRow("PROTOZOAN", "Caustic Protozoan", "腐食性単細胞", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "부식성원생동물", string.Empty));
				Rows.Add(new TitleDBRow("DEADEYE", "Lunar Deadeye", "ムーン・スナイパー", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "달의명사수", string.Empty));
				Rows.Add(new TitleDBRow("INVESTIGATOR", "Ghostly Gumshoe", "ゴースト探偵", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "유령형사", string.Empty));
			}
		private class NestedTitleDB
		{
			/// <summary>
			/// The explicit empty static constructor stops the runtime from initialising this type
			/// before first use, so the table is built once, on the first read of Instance.
			/// </summary>
			static NestedTitleDB()
			{}
			internal static readonly TitleDB instance = new TitleDB();
		}
		public static TitleDB Instance
		{
			get { return NestedTitleDB.instance; }
		}
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow retRow = null;
			try
			{
				// Enum.Parse is case-sensitive here, so "pirate" fails. It also accepts numeric
				// strings, so "3" yields the APPLIANCE row. "19" parses but indexes past the list.
				// The resulting ArgumentOutOfRangeException, like the exceptions for a null or
				// unknown name, is an ArgumentException and is handled by the catch.
				retRow = Rows[((int)System.Enum.Parse(typeof(rowIds), in_RowString))];
			}
			catch (ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return retRow;
		}
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow retRow = null;
			try
			{
				// The enum value is used directly as the list index, which relies on Rows having
				// been filled in rowIds order.
				retRow = Rows[((int)in_RowID)];
			}
			catch (KeyNotFoundException ex)
			{
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			return retRow;
		}
		public TitleDBRow GetRow(rowIds in_RowID)
		{
			TitleDBRow retRow = null;
			try
			{
				retRow = Rows[((int)in_RowID)];
			}
			catch (KeyNotFoundException ex)
			{
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			return retRow;
		}
		/// <summary>
		/// Performs the same name lookup as the string GetGenRow but is typed as TitleDBRow, and
		/// returns null after logging when the name cannot be resolved.
		/// </summary>
		public TitleDBRow GetRow(string in_RowString)
		{
			TitleDBRow retRow = null;
			try
			{
				retRow = Rows[((int)System.Enum.Parse(typeof(rowIds), in_RowString))];
			}
			catch (ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return retRow;
		}
	}
}
