/*
 * Holds a fixed table of mission descriptions, one row per mission and one string per language,
 * built once in code and served through a single lazily created instance. MissionDescriptionDBRow
 * stores the nine trimmed language strings and lets callers read them by column position or by
 * column name. MissionDescriptionDB adds its rows to the Rows list in the order of the rowIds
 * enumeration, so each enum member's integer value is the list index of its row. Lookups by enum
 * value or by enum name both resolve to that index. A name that is not an enum member is logged
 * and yields null.
 */
namespace Google2u
{
	/// <summary>
	/// Arch-typed row container for spreadsheet.
	/// </summary>
	[System.Serializable]
	public class MissionDescriptionDBRow : IGoogle2uRow
	{
		/// <summary>
		/// One trimmed string per language column. An empty string means the row has no text for
		/// that language.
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
		/// Every language argument must be non-null, because Trim is called on each one. Only
		/// surrounding whitespace is removed. The __ID argument is not stored, so a row's identity
		/// comes only from its position in Rows.
		/// </summary>
		public MissionDescriptionDBRow(string __ID, string __English, string __Japanese, string __German, string __Spanish, string __Chinese, string __Italian, string __French, string __Korean, string __Portuguese)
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
		/// Returns the number of fields.
		/// </summary>
		public int Length
		{
			// Matches the nine cases, 0 through 8, that GetStringDataByIndex answers.
			get
			{
				return 9;
			}
		}
		/// <summary>
		/// Reads a column by position and gives the same result as GetStringDataByIndex. For
		/// example, row[1] returns the Japanese text.
		/// </summary>
		public string this[int i]
		{
			get
			{
				return GetStringDataByIndex(i);
			}
		}
		
		/// <summary>
		/// Columns are numbered in constructor parameter order: English 0, Japanese 1, German 2,
		/// Spanish 3, Chinese 4, Italian 5, French 6, Korean 7, Portuguese 8. Any other index,
		/// whether negative or 9 and above, matches no case and returns string.Empty instead of
		/// throwing.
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
		/// Column names must match exactly and are case-sensitive. "english", an unknown name or a
		/// null colID matches no case, so the method returns string.Empty.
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
		/// Concatenates all nine columns in index order as "{Name : text} " pairs, each followed by
		/// a space. A row whose English text is "Hi" and whose other columns are empty starts
		/// "{English : Hi} {Japanese : } ".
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
	} // end of row container class

	/// <summary>
	/// Arch-typed data wrapper for spreadsheet.
	/// </summary>
	public sealed class MissionDescriptionDB : IGoogle2uDB
	{
		/// <summary>
		/// Member order is what lookups rely on. Each member's integer value (StarTrack 0,
		/// MadMaximus 1, through RaidOnEndoor 35) is the index of its row in Rows. Adding or
		/// reordering a member needs the same change in the constructor's Add calls and in
		/// rowNames.
		/// </summary>
		public enum rowIds
		{
			StarTrack,
			MadMaximus,
			ANewRope,
			MetalGiant,
			PacificGrim,
			Preydator,
			StarshipPoopers,
			ReturnOfThePuff,
			BackToThePast,
			Matrices,
			Metropolice,
			PlanetOfTheRobots,
			Termination,
			MajorityReport,
			TheThang,
			IndependenceWeek,
			TheSixthElement,
			SwordWalker,
			PlanetTrip,
			TheDayThePuffStoodStill,
			AnAbyss,
			PitchBlack,
			FireFlies,
			PuffInTheShell,
			Avatar,
			WarOfTheUrrls,
			Akira,
			District8,
			TotalRecall,
			TheyLive,
			CloseEncounters,
			GalaxyQuest,
			ExtraTerrestrial,
			Aliens,
			Flash,
			RaidOnEndoor
		}
		/// <summary>
		/// Lists the 36 row names in the same order as rowIds. The lookup methods parse the enum
		/// and do not read this array.
		/// </summary>
		public string[] rowNames = new string[36]{"StarTrack", "MadMaximus", "ANewRope", "MetalGiant", "PacificGrim", "Preydator", "StarshipPoopers", "ReturnOfThePuff", "BackToThePast", "Matrices", "Metropolice", "PlanetOfTheRobots", "Termination", "MajorityReport", "TheThang", "IndependenceWeek", "TheSixthElement", "SwordWalker", "PlanetTrip", "TheDayThePuffStoodStill", "AnAbyss", "PitchBlack", "FireFlies", "PuffInTheShell", "Avatar", "WarOfTheUrrls", "Akira", "District8", "TotalRecall", "TheyLive", "CloseEncounters", "GalaxyQuest", "ExtraTerrestrial", "Aliens", "Flash", "RaidOnEndoor"};
		/// <summary>
		/// Filled only by the private constructor. Because the list is public, inserting or
		/// removing an item shifts every later row away from its rowIds index.
		/// </summary>
		public System.Collections.Generic.List<MissionDescriptionDBRow> Rows = new System.Collections.Generic.List<MissionDescriptionDBRow>();
		/// <summary>
		/// The constructor is private, so the only instance is the one NestedMissionDescriptionDB
		/// creates. Each Add call passes the row id followed by the nine language strings in column
		/// order.
		/// </summary>
		private MissionDescriptionDB()
		{
		// In the Japanese text, "\\n" in a normal C# string is two characters, a backslash and an
		// n, not a line break, and Trim leaves it in place.
		Rows.Add( new MissionDescriptionDBRow("StarTrack","Boldly scout where no Puff has scouted before in search for supplies.","まだパフが偵察したことのないエリアを大胆に偵察し、補\\n給品を探そう。","","","","","","퍼프가 보급품을 수색한 적이 없는 곳을 용감하게 수색하세요.",""));
		Rows.Add( new MissionDescriptionDBRow("MadMaximus","Protect a shipment of ship fuel from Scavengers. Oh, what a lovely day!","船の燃料の輸送をスカベンジャーから守ろう。ああ、なん\\nていい日だろう！","","","","","","약탈꾼으로부터 함선 연료를 보호하세요. 정말 좋은 날이네요!",""));
		Rows.Add( new MissionDescriptionDBRow("ANewRope","Help a father stop his trade ship from falling apart. You're their only hope.","父親の商用船がばらばらにされるのを見過ごすな。父\\nとともに阻止しよう。君だけが彼らの最後の望みだ。","","","","","","아버지의 교역선이 추락하는 것을 막아주세요. 당신은 유일한 희망입니다.",""));
		Rows.Add( new MissionDescriptionDBRow("MetalGiant","A massive robot is on the rampage in a system nearby. Send help. And hugs.","巨大ロボットが近くのシステムで大暴れしている。支援\\nしよう。そしてハグを送ろう。","","","","","","거대한 로봇이 근처 성계에서 난동을 부리고 있습니다. 지원군을 파견하세요.",""));
		Rows.Add( new MissionDescriptionDBRow("PacificGrim","Puffs on a dying planet call for a cancellation of the apocalypse.","死にかけた惑星のパフがこの世の終わりを回避しようとし\\nている。","","","","","","죽어가는 행성의 퍼프들이 종말의 취소를 염원하고 있습니다.",""));
		Rows.Add( new MissionDescriptionDBRow("Preydator","A creature is preying on unsuspecting animals. Time to get to the choppa!","とある生物が何も知らない動物たちを血祭りにあげている。\\nやつを始末しろ！","","","","","","한 생물이 순진한 동물들을 먹이로 삼고 있습니다. 칼을 잡을 시간입니다!",""));
		Rows.Add( new MissionDescriptionDBRow("StarshipPoopers","A ship of troopers had bad burritos for lunch. They called for a clean up crew.","部隊の船でランチに出たブリトーで船員が食あたりを\\n起こした。清掃を手伝うクルーの出番だ。","","","","","","기병선원들은 상한 부리또를 먹었습니다. 그들이 청소부를 불렀습니다.",""));
		Rows.Add( new MissionDescriptionDBRow("ReturnOfThePuff","A powerful Puff calls for a duel. Do not underestimate her dark forceful powers.","パワフルなパフが決闘を求めている。彼女の強烈な暗黒\\nのパワーを見くびるな。","","","","","","강력한 퍼프가 대결을 요청합니다. 그녀의 어둡고 강력한 힘을 무시하지 마세요.",""));
		Rows.Add( new MissionDescriptionDBRow("BackToThePast","Somebody claiming to be from the past has a time machine. Stop the paradoxes!","過去から来たという者がタイムマシンを持っている。この\\n矛盾を解消しよう！","","","","","","과거에서 왔다고 주장하는 누군가가 타임 머신을 가지고 있습니다. 시간의 역설을 막으세요!",""));
		Rows.Add( new MissionDescriptionDBRow("Matrices","A scientist is having a hard time solving a math equation that could create a new virtual reality.","科学者が新たな仮想現実を作るための方程式を解くのに悩ん\\nでいる。","","","","","","한 과학자가 새 가상현실을 만들 수 있는 수학 공식을 열심히 풀고 있습니다.",""));
		Rows.Add( new MissionDescriptionDBRow("Metropolice","Become the mediators between galaxies and stop them from fighting.","他の次元からの生物による侵略を止めさせよう。","","","","","","은하계 간의 중재자가 되어 싸움을 막으세요.",""));
		Rows.Add( new MissionDescriptionDBRow("PlanetOfTheRobots","Robots see, robots do. Robots took over a civilian world. Stop them!","ロボットは人間のまねをする。ロボットが一般市民の世界\\nを制圧した。奴らを止めよう！","","","","","","로봇은 보는 대로 배우고 문명 세계를 점령했습니다. 그들을 저지하세요! ",""));
		Rows.Add( new MissionDescriptionDBRow("Termination","Sarah the Bounty Hunter tells you to go with her if you want to live.","賞金首稼ぎのサラが死にたくなければついて来いと言っ\\nている。","","","","","","현상금 사냥꾼 사라는 살고 싶다면 자신과 함께하라고 말합니다.",""));
		Rows.Add( new MissionDescriptionDBRow("MajorityReport","Gather a report on the potential of science on miracles.","奇跡を起こす科学の可能性についてレポートをまとめよう。","","","","","","기적에 관한 과학적 가능성에 대한 보고서를 수집하세요.",""));
		Rows.Add( new MissionDescriptionDBRow("TheThang","Someone on this planet ain't what he appears to be. Smoke him out!","この惑星に誰かになりすましている者がいる。彼を探し出せ！","","","","","","이 행성의 누군가는 보이는 것과 다릅니다. 그자를 나오게 만드세요!",""));
		Rows.Add( new MissionDescriptionDBRow("IndependenceWeek","Experience a close encounter on this week-long space trip of independence!","独立をめぐる1週間もの宇宙の旅で未知との遭遇を体験しよう。","","","","","","일주일간의 독립된 우주 여행에서 외계인과의 조우를 체험하세요!",""));
		Rows.Add( new MissionDescriptionDBRow("TheSixthElement","Meet a supreme being and protect him from other supreme beings.","高度な存在に出会い、彼を他の高度な存在から守ろう。","","","","","","우월한 자를 만나고 다른 우월한 자들로부터 보호하세요.",""));
		Rows.Add( new MissionDescriptionDBRow("SwordWalker","A mad Puff has fallen in love with his inanimate sword. Wake him up from his dream.","狂ったパフが無生物の刀に恋してしまった。彼を夢から覚まさせよう。","","","","","","미친 퍼프가 그의 검과 사랑에 빠졌습니다. 꿈에서 깨어나게 만드세요.",""));
		Rows.Add( new MissionDescriptionDBRow("PlanetTrip","The artificial intelligence of a derelict war ship has gone insane. Disable it!","廃棄された戦艦の人工知能が狂ってしまった。無効化しよう！","","","","","","버려진 함선의 인공지능이 제어를 할 수 없게 되었습니다. 무력화시키세요!",""));
		Rows.Add( new MissionDescriptionDBRow("TheDayThePuffStoodStill","Try to reason with an extra-dimensional race out of invading.","銀河間の仲裁人となり戦いを止めさせよう。","","","","","","이차원 종족이 침입하지 않도록 논리적으로 설득해보세요.",""));
		// From this row through RaidOnEndoor, every language is an empty string, so every read on
		// these rows returns string.Empty.
		Rows.Add( new MissionDescriptionDBRow("AnAbyss","","","","","","","","",""));
		Rows.Add( new MissionDescriptionDBRow("PitchBlack","","","","","","","","",""));
		Rows.Add( new MissionDescriptionDBRow("FireFlies","","","","","","","","",""));
		Rows.Add( new MissionDescriptionDBRow("PuffInTheShell","","","","","","","","",""));
		Rows.Add( new MissionDescriptionDBRow("Avatar","","","","","","","","",""));
		Rows.Add( new MissionDescriptionDBRow("WarOfTheUrrls","","","","","","","","",""));
		Rows.Add( new MissionDescriptionDBRow("Akira","","","","","","","","",""));
		Rows.Add( new MissionDescriptionDBRow("District8","","","","","","","","",""));
		Rows.Add( new MissionDescriptionDBRow("TotalRecall","","","","","","","","",""));
		Rows.Add( new MissionDescriptionDBRow("TheyLive","","","","","","","","",""));
		Rows.Add( new MissionDescriptionDBRow("CloseEncounters","","","","","","","","",""));
		Rows.Add( new MissionDescriptionDBRow("GalaxyQuest","","","","","","","","",""));
		Rows.Add( new MissionDescriptionDBRow("ExtraTerrestrial","","","","","","","","",""));
		Rows.Add( new MissionDescriptionDBRow("Aliens","","","","","","","","",""));
		Rows.Add( new MissionDescriptionDBRow("Flash","","","","","","","","",""));
		Rows.Add( new MissionDescriptionDBRow("RaidOnEndoor","","","","","","","","",""));
		} // End of constructor.

		
		#region Singleton
		/// <summary>
		/// The instance lives in a nested class so that it is built on first access to Instance,
		/// not when MissionDescriptionDB is first touched. The empty static constructor stops the
		/// runtime from running this type's initializer early.
		/// </summary>
		private class NestedMissionDescriptionDB
		{
			static NestedMissionDescriptionDB()
			{
			}
			/// <summary>
			/// The runtime runs this initializer once. Every Instance call therefore returns the
			/// same object, and the constructor's 36 Add calls run only once.
			/// </summary>
			internal static readonly MissionDescriptionDB instance = new MissionDescriptionDB();
		}
		public static MissionDescriptionDB Instance
		{
			get
			{
				return NestedMissionDescriptionDB.instance;
			}
		}
		#endregion
		
		#region Get Rows
		/// <summary>
		/// Parses the name into rowIds and uses the resulting number as the list index. Matching is
		/// case-sensitive. An unknown name or a null name raises an ArgumentException
		/// (ArgumentNullException derives from it), which is logged, and the method returns null.
		/// Enum.Parse also accepts a numeric string, so "2" yields the ANewRope row.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow retVal = null;
			try
			{
				retVal = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return retVal;
		}
		/// <summary>
		/// Casts the enum value to its integer and indexes Rows directly. For example,
		/// rowIds.Preydator is 5 and returns the sixth row added.
		/// </summary>
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow retVal = null;
			try
			{
				retVal = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException e)
			{
				UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return retVal;
		}
		
		/// <summary>
		/// Does the same lookup as the rowIds overload of GetGenRow but returns
		/// MissionDescriptionDBRow, so callers can read the language fields without a cast.
		/// </summary>
		public MissionDescriptionDBRow GetRow(rowIds in_RowID)
		{
			MissionDescriptionDBRow retVal = null;
			try
			{
				retVal = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException e)
			{
				UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return retVal;
		}
		/// <summary>
		/// Does the same name lookup as the string overload of GetGenRow: it is case-sensitive, and
		/// when the name is not a rowIds member it logs and returns null.
		/// </summary>
		public MissionDescriptionDBRow GetRow(string in_RowString)
		{
			MissionDescriptionDBRow retVal = null;
			try
			{
				retVal = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return retVal;
		}
		#endregion
	} // End of Data Wrapper class
} // End of namespace
