/*
 * Defines a localized mission-title table with the same shape as the loot table. MissionDBRow
 * keeps nine trimmed language strings, and MissionDB fills 36 rows once inside a lazily created
 * single instance. Callers go through Instance, pick a row by rowIds value or by name, and then
 * read a column by index or by column name. This table has no Null row, so index 0 and
 * default(rowIds) both mean StarTrack. The rows from AnAbyss onward carry no text in any column.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// Serializable so Unity's serializer can store its nine public string fields.
	/// </summary>
	[System.Serializable]
	public class MissionDBRow : IGoogle2uRow
	{
		
		/// <summary>
		/// _English through _Portuguese hold the constructor's arguments in order, already trimmed.
		/// They are public and writable, so values assigned later are not trimmed.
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
		
		/// <summary>
		/// Every argument except __ID must be non-null, since Trim is called on each one. Blank
		/// columns are passed as string.Empty and stay empty. For the MajorityReport row, the
		/// second argument becomes _English "Majority Report" and the ninth becomes _Korean.
		/// </summary>
		public MissionDBRow(string __ID, string __English, string __Japanese, string __German, string __Spanish, string __Chinese, string __Italian, string __French, string __Korean, string __Portuguese )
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
		/// Fixed at 9 so that loops over the indexer cover cases 0 to 8, whether or not a column
		/// holds text.
		/// </summary>
		public int Length
		{
			get
			{
				return 9;
			}
		}
		
		/// <summary>
		/// row[1] yields _Japanese, and indexes outside 0 to 8 give the empty string.
		/// </summary>
		public string this[int i]
		{
			get { return GetStringDataByIndex( i ); }
		}
		
		/// <summary>
		/// Index order follows the constructor's parameter order. For the AnAbyss row every index
		/// returns the empty string, the same result as an out-of-range index.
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
		/// Column names are exact English spellings that match the field names without the
		/// underscore. "English" on the Termination row returns "Termination", while an unknown
		/// name returns the empty string.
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
		/// Lists all nine columns in fixed order as "{Name : value} " pairs. A row with no text,
		/// such as Flash, still prints all nine names with empty values.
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

	//spreadsheet MissionDB
	//field English
	//field Japanese
	//field German
	//field Spanish
	//field Chinese
	//field Italian
	//field French
	//field Korean
	//field Portuguese
	
	public sealed class MissionDB : IGoogle2uDB
	{
		
		
		/// <summary>
		/// Position sets the row index: StarTrack is 0, TheThang 14 and RaidOnEndoor 35. There is
		/// no Null entry, so an uninitialized rowIds field resolves to StarTrack rather than to an
		/// empty row. Inserting a name means inserting the matching row at the same place in the
		/// constructor and in rowNames.
		/// </summary>
		public enum rowIds
		{
			StarTrack
			, MadMaximus
			, ANewRope
			, MetalGiant
			, PacificGrim
			, Preydator
			, StarshipPoopers
			, ReturnOfThePuff
			, BackToThePast
			, Matrices
			, Metropolice
			, PlanetOfTheRobots
			, Termination
			, MajorityReport
			, TheThang
			, IndependenceWeek
			, TheSixthElement
			, SwordWalker
			, PlanetTrip
			, TheDayThePuffStoodStill
			, AnAbyss
			, PitchBlack
			, FireFlies
			, PuffInTheShell
			, Avatar
			, WarOfTheUrrls
			, Akira
			, District8
			, TotalRecall
			, TheyLive
			, CloseEncounters
			, GalaxyQuest
			, ExtraTerrestrial
			, Aliens
			, Flash
			, RaidOnEndoor
		}
		
		/// <summary>
		/// Parallel to rowIds, so rowNames[(int)rowIds.District8] is "District8", at index 27.
		/// </summary>
		public string[] rowNames = new string[]
		{
			"StarTrack"
			, "MadMaximus"
			, "ANewRope"
			, "MetalGiant"
			, "PacificGrim"
			, "Preydator"
			, "StarshipPoopers"
			, "ReturnOfThePuff"
			, "BackToThePast"
			, "Matrices"
			, "Metropolice"
			, "PlanetOfTheRobots"
			, "Termination"
			, "MajorityReport"
			, "TheThang"
			, "IndependenceWeek"
			, "TheSixthElement"
			, "SwordWalker"
			, "PlanetTrip"
			, "TheDayThePuffStoodStill"
			, "AnAbyss"
			, "PitchBlack"
			, "FireFlies"
			, "PuffInTheShell"
			, "Avatar"
			, "WarOfTheUrrls"
			, "Akira"
			, "District8"
			, "TotalRecall"
			, "TheyLive"
			, "CloseEncounters"
			, "GalaxyQuest"
			, "ExtraTerrestrial"
			, "Aliens"
			, "Flash"
			, "RaidOnEndoor"
		};
		
		//row container
		public List<MissionDBRow> Rows = new List<MissionDBRow>();
				
		/// <summary>
		/// Called once by the nested initializer. Rows must be added in rowIds order because
		/// lookups index the list by ordinal. The first argument repeats the enum name, but lookups
		/// use only the list position, so a row added out of place is returned under the wrong id.
		/// </summary>
		private MissionDB()
		{
			//populate the data
			
			Rows.Add( new MissionDBRow(
				"StarTrack", "Star Track", "スタートラック", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "스타트랙", string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"MadMaximus", "Mad Maximus", "マッド・マキシマム", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "매드맥시머스", string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"ANewRope", "A New Rope", "新しいロープ", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "새로운 밧줄", string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"MetalGiant", "Metal Giant", "メタルの巨人", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "금속거인", string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"PacificGrim", "Pacific Grim", "パシフィックグリム", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "퍼시픽 그림", string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"Preydator", "Preydator", "プレイデーター", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "포식자", string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"StarshipPoopers", "Starship Poopers", "スターシッププーパーズ", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "스타십 푸퍼스", string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"ReturnOfThePuff", "Return of the Puff", "パフの帰還", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "퍼프의 귀환", string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"BackToThePast", "Back To The Past", "過去に戻る", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "백 투더 패스트", string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"Matrices", "Matrices", "マトリシス", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "매트리스", string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"Metropolice", "Metropolice", "メトロポリス", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "메트로폴리스", string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"PlanetOfTheRobots", "Planet of the Robots", "ロボットの惑星", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "로봇행성", string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"Termination", "Termination", "ターミネーション", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "처단", string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"MajorityReport", "Majority Report", "マジョリティレポート", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "메이저리티 리포트", string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"TheThang", "The Thang", "遊星からの物体Y", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "그것", string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"IndependenceWeek", "Independence Week", "独立の週", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "인디펜던스 위크", string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"TheSixthElement", "The Sixth Element", "第六のエレメント", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "제6원소", string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"SwordWalker", "Sword Walker", "スウォードウォーカー", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "소드워커", string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"PlanetTrip", "2020: Planet Trip", "2020：惑星の旅", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "2020: 플래닛 트립", string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"TheDayThePuffStoodStill", "The Day the Puffs Stood Still", "パフが静止する日", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "퍼프가 멈추는날", string.Empty ) );
			
			// From AnAbyss (index 20) through RaidOnEndoor every column is empty. Lookups for
			// these rows succeed, but every text read returns the empty string.
			Rows.Add( new MissionDBRow(
				"AnAbyss", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"PitchBlack", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"FireFlies", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"PuffInTheShell", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"Avatar", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"WarOfTheUrrls", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"Akira", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"District8", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"TotalRecall", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"TheyLive", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"CloseEncounters", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"GalaxyQuest", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"ExtraTerrestrial", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"Aliens", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"Flash", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
			
			Rows.Add( new MissionDBRow(
				"RaidOnEndoor", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
		}
		
		/// <summary>
		/// The first read builds the table through NestedMissionDB. Later reads return the same
		/// instance, so changes made to its public Rows list are shared by every caller.
		/// </summary>
		public static MissionDB Instance
		{
			get
			{
				return NestedMissionDB.instance;
			}
		}
		
		/// <summary>
		/// Keeps the instance in a nested class with an explicit static constructor. As a result
		/// the runtime builds MissionDB only when Instance is first read, and runs that
		/// initialization once.
		/// </summary>
		class NestedMissionDB
		{
			
			static NestedMissionDB()
			{
			}
			
			internal static readonly MissionDB instance = new MissionDB();
		}
		
		/// <summary>
		/// Maps the text to a rowIds ordinal with Enum.Parse and indexes Rows with it, so "Akira"
		/// gives 26. Matching is case-sensitive, and numeric text such as "35" gives RaidOnEndoor.
		/// "36", an unknown name or null raises an ArgumentException or one of its subclasses,
		/// which is logged before null is returned.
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
		/// Indexes Rows by the enum value without parsing. Values 0 to 35 are in range, and an int
		/// cast past that makes the List indexer throw ArgumentOutOfRangeException.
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
		/// Typed version of the rowIds GetGenRow, returning MissionDBRow so fields such as _English
		/// can be read directly. GetRow(rowIds.Flash) returns row 34, whose texts are all empty.
		/// </summary>
		public MissionDBRow GetRow( rowIds in_RowID)
		{
			MissionDBRow entry = null;
			try{
				entry = Rows[ (int)in_RowID ];
			}catch( System.Collections.Generic.KeyNotFoundException e ){
				Debug.LogError( in_RowID + " not found: " + e.Message );
			}
			return entry;
		}
		
		/// <summary>
		/// Typed version of the string GetGenRow, with the same parsing and logging. A null result
		/// means the name did not resolve, so check for it before reading columns.
		/// </summary>
		public MissionDBRow GetRow( string in_RowString )
		{
			MissionDBRow entry = null;
			try{
				entry = Rows[ (int)System.Enum.Parse( typeof(rowIds), in_RowString ) ];
			}catch( System.ArgumentException ){
				Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
			}				
			return entry;
		}
	}
}
