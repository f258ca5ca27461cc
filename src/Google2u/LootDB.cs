/*
 * Defines a localized loot-name table. LootDBRow stores one trimmed string per language column,
 * and LootDB builds all 33 rows once inside a lazily created single instance. A caller reaches a
 * row through Instance by rowIds value or by name, then reads a column by index 0 to 8 or by
 * column name. Row lookups rely on Rows being added in rowIds order. Column reads rely on the
 * index switch, the name switch, ToString and Length all following the English-to-Portuguese order
 * set by the constructor.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// Serializable so Unity's serializer can store the nine public string fields.
	/// </summary>
	[System.Serializable]
	public class LootDBRow : IGoogle2uRow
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
		/// Every column argument must be non-null because Trim is called on each one. Leading and
		/// trailing whitespace is stripped, so " Medal " is stored as "Medal". Parameter order
		/// fixes the column order: English is index 0, Japanese 1, Korean 7 and Portuguese 8.
		/// </summary>
		public LootDBRow(string __ID, string __English, string __Japanese, string __German, string __Spanish, string __Chinese, string __Italian, string __French, string __Korean, string __Portuguese )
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
		/// Matches cases 0 to 8 of GetStringDataByIndex, so adding a column means changing this
		/// constant too.
		/// </summary>
		public int Length
		{
			get
			{
				return 9;
			}
		}
		
		/// <summary>
		/// Read-only alias for GetStringDataByIndex, so row[7] yields the Korean text.
		/// </summary>
		public string this[int i]
		{
			get { return GetStringDataByIndex( i ); }
		}
		
		/// <summary>
		/// Any index outside 0 to 8, including a negative one, falls through the switch and returns
		/// the empty string instead of throwing.
		/// </summary>
		public string GetStringDataByIndex( int index )
		{
			string ret = string.Empty;
			switch( index )
			{
				case 0: ret = _English.ToString(); break;
				case 1: ret = _Japanese.ToString(); break;
				case 2: ret = _German.ToString(); break;
				case 3: ret = _Spanish.ToString(); break;
				case 4: ret = _Chinese.ToString(); break;
				case 5: ret = _Italian.ToString(); break;
				case 6: ret = _French.ToString(); break;
				case 7: ret = _Korean.ToString(); break;
				case 8: ret = _Portuguese.ToString(); break;
			}
			return ret;
		}
		
		/// <summary>
		/// Column names must match exactly and case-sensitively. "korean" or an unknown name
		/// returns the empty string, the same as a column whose text is empty, so the two cases
		/// look alike to the caller.
		/// </summary>
		public string GetStringData( string colID )
		{
			string ret = string.Empty;
			switch( colID )
			{
				case "English": ret = _English.ToString(); break;
				case "Japanese": ret = _Japanese.ToString(); break;
				case "German": ret = _German.ToString(); break;
				case "Spanish": ret = _Spanish.ToString(); break;
				case "Chinese": ret = _Chinese.ToString(); break;
				case "Italian": ret = _Italian.ToString(); break;
				case "French": ret = _French.ToString(); break;
				case "Korean": ret = _Korean.ToString(); break;
				case "Portuguese": ret = _Portuguese.ToString(); break;
			}
			return ret;
		}
		
		/// <summary>
		/// Writes every column in order as "{Name : value} " pairs, each followed by a trailing
		/// space. For the GrandMedal row the result starts "{English : GrandMedal} {Japanese : } ".
		/// </summary>
		public override string ToString()
		{
		 	string ret = string.Empty;
			ret += "{English : " + _English.ToString() + "} ";
			ret += "{Japanese : " + _Japanese.ToString() + "} ";
			ret += "{German : " + _German.ToString() + "} ";
			ret += "{Spanish : " + _Spanish.ToString() + "} ";
			ret += "{Chinese : " + _Chinese.ToString() + "} ";
			ret += "{Italian : " + _Italian.ToString() + "} ";
			ret += "{French : " + _French.ToString() + "} ";
			ret += "{Korean : " + _Korean.ToString() + "} ";
			ret += "{Portuguese : " + _Portuguese.ToString() + "} ";
			return ret;
		}
	}

	//spreadsheet LootDB
	//field English
	//field Japanese
	//field German
	//field Spanish
	//field Chinese
	//field Italian
	//field French
	//field Korean
	//field Portuguese
	
	public sealed class LootDB : IGoogle2uDB
	{
		
		
		/// <summary>
		/// Declaration order sets each row's index: Null is 0, Medal 31 and GrandMedal 32. The
		/// constructor must add rows in this same order and rowNames must list the same names,
		/// since only position keeps the three in step.
		/// </summary>
		public enum rowIds
		{
			Null
			, StickyStuff
			, SpikyStuff
			, SpringyStuff
			, MetalStuff
			, AwesomeStuff
			, BrainyStuff
			, ColdStuff
			, ComputerStuff
			, CreepyStuff
			, DangerousStuff
			, FluffyStuff
			, FusionStuff
			, GlowyStuff
			, GoldStuff
			, HeartyStuff
			, HeavyStuff
			, HotStuff
			, IckyStuff
			, LiquidStuff
			, PixellyStuff
			, PlantStuff
			, PortalStuff
			, ShinyStuff
			, SilverStuff
			, SlimyStuff
			, StinkyStuff
			, StringyStuff
			, SweetStuff
			, StarryStuff
			, HipStuff
			, Medal
			, GrandMedal
		}
		
		/// <summary>
		/// Mirrors rowIds by position, so rowNames[(int)rowIds.HeartyStuff] is "HeartyStuff", at
		/// index 15.
		/// </summary>
		public string[] rowNames = new string[]
		{
			"Null"
			, "StickyStuff"
			, "SpikyStuff"
			, "SpringyStuff"
			, "MetalStuff"
			, "AwesomeStuff"
			, "BrainyStuff"
			, "ColdStuff"
			, "ComputerStuff"
			, "CreepyStuff"
			, "DangerousStuff"
			, "FluffyStuff"
			, "FusionStuff"
			, "GlowyStuff"
			, "GoldStuff"
			, "HeartyStuff"
			, "HeavyStuff"
			, "HotStuff"
			, "IckyStuff"
			, "LiquidStuff"
			, "PixellyStuff"
			, "PlantStuff"
			, "PortalStuff"
			, "ShinyStuff"
			, "SilverStuff"
			, "SlimyStuff"
			, "StinkyStuff"
			, "StringyStuff"
			, "SweetStuff"
			, "StarryStuff"
			, "HipStuff"
			, "Medal"
			, "GrandMedal"
		};
		
		//row container
		public List<LootDBRow> Rows = new List<LootDBRow>();
				
		/// <summary>
		/// Runs once, from the nested class's initializer. Each Add fills the next index, so the 33
		/// calls must keep rowIds order. The first argument repeats the enum name. The second
		/// through tenth follow the row constructor's English-to-Portuguese column order, and most
		/// rows fill only English, Japanese and Korean.
		/// </summary>
		private LootDB()
		{
			//populate the data
			
			Rows.Add( new LootDBRow(
				"Null", "Null", "なし", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "없음", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"StickyStuff", "Sticky Stuff", "べたべたしたもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "끈적거리는물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"SpikyStuff", "Spiky Stuff", "とがったもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "뾰족한물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"SpringyStuff", "Springy Stuff", "とびはねるもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "탄력있는물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"MetalStuff", "Metal Stuff", "金属のもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "철제물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"AwesomeStuff", "Awesome Stuff", "すごいもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "멋진물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"BrainyStuff", "Brainy Stuff", "かしこいもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "똑똑한물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"ColdStuff", "Cold Stuff", "冷たいもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "차가운물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"ComputerStuff", "Computer Stuff", "コンピューターのもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "컴퓨터물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"CreepyStuff", "Creepy Stuff", "不気味なもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "오싹한물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"DangerousStuff", "Dangerous Stuff", "危険なもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "위험한물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"FluffyStuff", "Fluffy Stuff", "ふわふわしたもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "푹신한물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"FusionStuff", "Fusion Stuff", "溶けたもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "결합된물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"GlowyStuff", "Glowy Stuff", "輝くもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "빛나는물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"GoldStuff", "Gold Stuff", "金色のもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "황금물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"HeartyStuff", "Hearty Stuff", "温かいもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "원기왕성한물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"HeavyStuff", "Heavy Stuff", "重いもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "무거운물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"HotStuff", "Hot Stuff", "熱いもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "뜨거운물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"IckyStuff", "Icky Stuff", "かゆいもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "기분나쁜물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"LiquidStuff", "Liquid Stuff", "液体のもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "액체형물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"PixellyStuff", "Pixelly Stuff", "ピクセル状のもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "픽셀형물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"PlantStuff", "Plant Stuff", "植物のもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "식물물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"PortalStuff", "Portal Stuff", "ポータルのもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "포탈물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"ShinyStuff", "Shiny Stuff", "光るもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "빛나는물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"SilverStuff", "Silver Stuff", "銀色のもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "은제물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"SlimyStuff", "Slimy Stuff", "スライム状のもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "미끈거리는물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"StinkyStuff", "Stinky Stuff", "くさいもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "냄새나는물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"StringyStuff", "Stringy Stuff", "すじばったもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "지저분한물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"SweetStuff", "Sweet Stuff", "スイートなもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "달콤한물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"StarryStuff", "Starry Stuff", "星状のもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "별같은물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"HipStuff", "Hip Stuff", "おしゃれなもの", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "힙한물건", string.Empty ) );
			
			Rows.Add( new LootDBRow(
				"Medal", "Medal", "メダル", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "메달", string.Empty ) );
			
			// GrandMedal is the last row, index 32, and has only English text, so every other
			// column reads as empty.
			Rows.Add( new LootDBRow(
				"GrandMedal", "GrandMedal", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
		}
		
		/// <summary>
		/// The first access builds the table through the nested class. Later reads return that same
		/// instance, so edits to its public Rows list are seen by every caller.
		/// </summary>
		public static LootDB Instance
		{
			get
			{
				return NestedLootDB.instance;
			}
		}
		
		/// <summary>
		/// The empty static constructor stops the runtime from creating instance before
		/// NestedLootDB is first touched, so LootDB is built only when Instance is read.
		/// </summary>
		class NestedLootDB
		{
			
			static NestedLootDB()
			{
			}
			
			internal static readonly LootDB instance = new LootDB();
		}
		
		/// <summary>
		/// Parses the name to its rowIds ordinal and uses that as the index into Rows, so "Medal"
		/// gives 31 and the Medal row. Parsing is case-sensitive and accepts numeric text such as
		/// "31". It also combines comma-separated names by OR, so "MetalStuff, SpikyStuff" becomes
		/// 4 | 2 = 6, which is BrainyStuff. Unknown or null text, or a number past 32, raises an
		/// ArgumentException or one of its subclasses, which is logged before null is returned.
		/// </summary>
		public IGoogle2uRow GetGenRow( string in_RowString ) 
		{
			IGoogle2uRow entry = null;
			try{
				entry = Rows[ (int)System.Enum.Parse( typeof(rowIds), in_RowString ) ];
			}catch( System.ArgumentException ){
				Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
			}				
			return entry;
		}
		
		/// <summary>
		/// Uses the enum value directly as the list index, so only declared ids, 0 to 32, are in
		/// range. Any int cast outside that range makes the List indexer throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public IGoogle2uRow GetGenRow( rowIds in_RowID)
		{
			IGoogle2uRow entry = null;
			try{
				entry = Rows[ (int)in_RowID ];
			}catch( System.Collections.Generic.KeyNotFoundException e ){
				Debug.LogError( in_RowID + " not found: " + e.Message );
			}
			return entry;
		}
		
		/// <summary>
		/// Same lookup as the rowIds GetGenRow, but typed as LootDBRow so callers can read fields
		/// such as _Korean without a cast.
		/// </summary>
		public LootDBRow GetRow( rowIds in_RowID)
		{
			LootDBRow entry = null;
			try{
				entry = Rows[ (int)in_RowID ];
			}catch( System.Collections.Generic.KeyNotFoundException e ){
				Debug.LogError( in_RowID + " not found: " + e.Message );
			}
			return entry;
		}
		
		/// <summary>
		/// Typed twin of the string GetGenRow with the same parsing rules. On any ArgumentException
		/// it logs and returns null, so callers must check for null before reading columns.
		/// </summary>
		public LootDBRow GetRow( string in_RowString )
		{
			LootDBRow entry = null;
			try{
				entry = Rows[ (int)System.Enum.Parse( typeof(rowIds), in_RowString ) ];
			}catch( System.ArgumentException ){
				Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
			}				
			return entry;
		}
	}
}
