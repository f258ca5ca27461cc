/*
 * Holds a fixed, in-memory table of mission-log message rows that callers look up by enum value or
 * by name. The private constructor fills Rows in the same order as the rowIds enum, so each enum
 * value's integer is that row's list index, and every lookup relies on this. A single instance is
 * built through the nested holder class and reached through Instance. The string lookups parse the
 * name with Enum.Parse and the enum lookups cast directly. When they catch the exception they
 * handle, they log an error and return null.
 */
namespace Google2u
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using Google2u;

	/// <summary>
	/// Sealed with a private constructor, so the object returned by Instance is the only way to get
	/// one.
	/// </summary>
	public sealed class MissionLogDB : IGoogle2uDB
	{
		/// <summary>
		/// Row keys, where each member's implicit value, from 0 for StartEncounter to 58 for MVP,
		/// is used as an index into Rows. Inserting, removing or reordering a member without making
		/// the same change in the constructor makes every later lookup return the wrong row.
		/// </summary>
		public enum rowIds {
			StartEncounter,
			BadFeeling,
			ItsATrap,
			LaserMirror,
			TummyAche,
			Tripped,
			BoobyTrap,
			Ambushed,
			Forgot,
			Quarrel,
			Lost,
			Map,
			Refuel,
			WeaponJam,
			Captured,
			Snacks,
			JetpackFailed,
			ZorgonLeeches,
			Backflip,
			ComboFail,
			SabotagePod,
			LostHealthPack,
			SuperMiss,
			Cold,
			Panic,
			Confuse,
			Slimed,
			Teleport,
			Fever,
			Stolen,
			Gum,
			Hacked,
			Wifi,
			CriticalHit,
			NoScope,
			PrecursorRune,
			ComboSuccess,
			Plan,
			WinningSpree,
			Alliance,
			Espionage,
			Lucky,
			PlotArmor,
			Undercover,
			SabotageSupplies,
			Scan,
			ApplePie,
			JetpackSupercharged,
			IceCream,
			GoodFeeling,
			AllYourBase,
			HighGround,
			Calibration,
			Potg,
			Outmaneuver,
			Meme,
			Download,
			Sudoku,
			/// <summary>
			/// MVP has value 58, the last of 59 members, which matches the 59 rows the constructor
			/// adds.
			/// </summary>
			MVP
		};

		/// <summary>
		/// Holds the same 59 names in the same order as rowIds, so rowNames[(int)id] equals
		/// id.ToString(). No method in this class reads it, and as a public instance field it can
		/// be reassigned from outside.
		/// </summary>
		public string[] rowNames = {
			"StartEncounter",
			"BadFeeling",
			"ItsATrap",
			"LaserMirror",
			"TummyAche",
			"Tripped",
			"BoobyTrap",
			"Ambushed",
			"Forgot",
			"Quarrel",
			"Lost",
			"Map",
			"Refuel",
			"WeaponJam",
			"Captured",
			"Snacks",
			"JetpackFailed",
			"ZorgonLeeches",
			"Backflip",
			"ComboFail",
			"SabotagePod",
			"LostHealthPack",
			"SuperMiss",
			"Cold",
			"Panic",
			"Confuse",
			"Slimed",
			"Teleport",
			"Fever",
			"Stolen",
			"Gum",
			"Hacked",
			"Wifi",
			"CriticalHit",
			"NoScope",
			"PrecursorRune",
			"ComboSuccess",
			"Plan",
			"WinningSpree",
			"Alliance",
			"Espionage",
			"Lucky",
			"PlotArmor",
			"Undercover",
			"SabotageSupplies",
			"Scan",
			"ApplePie",
			"JetpackSupercharged",
			"IceCream",
			"GoodFeeling",
			"AllYourBase",
			"HighGround",
			"Calibration",
			"Potg",
			"Outmaneuver",
			"Meme",
			"Download",
			"Sudoku",
			"MVP"
		};

		/// <summary>
		/// Row store, indexed by (int)rowIds. It is public and mutable, so adding, removing or
		/// reordering entries from outside breaks the index-to-enum match that every lookup depends
		/// on.
		/// </summary>
		public List<MissionLogDBRow> Rows = new List<MissionLogDBRow>();

		#region Singleton functionality
		/// <summary>
		/// The runtime's type initializer sets this holder's static readonly field, and that
		/// initializer runs once and is thread-safe, so the constructor executes a single time
		/// however many threads read Instance.
		/// </summary>
		private class NestedMissionLogDB
		{
			//static to tell compiler to construct this as a singleton
			internal static readonly MissionLogDB instance = new MissionLogDB();
		}

		/// <summary>
		/// Each Rows.Add takes the row key followed by nine text columns, and the key repeats the
		/// matching rowIds name. These calls must stay in the same order as the enum, because
		/// lookups use list position, not the key string.
		/// </summary>
		private MissionLogDB() {
			// StartEncounter is the only row whose texts carry no format item; every other row
			// expects at least {0}, so code that formats these strings must pass a name argument
			// for them.
			Rows.Add (new MissionLogDBRow ("StartEncounter", "The team encountered enemy forces", "チームが敵軍に遭遇", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "팀이 적군을 만났습니다.", string.Empty));
			// In each row the Japanese and Korean texts use the same format items as the English
			// one, so any filled column can be formatted with the same arguments.
			Rows.Add (new MissionLogDBRow ("BadFeeling", "{0} had a bad feeling about this", "{0} は嫌な予感がする", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 안 좋은예감이 듭니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("ItsATrap", "{0} realises it's a TRAP", "{0} はこれが罠であることに気づく", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 덫인 것을 눈치챘습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("LaserMirror", "{0} fired a laser at a mirror", "{0} は鏡に向かってレーザーを発射", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 거울에레이저를쐈습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("TummyAche", "{0} had a tummy ache", "{0} はお腹が痛い", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 복통이생겼습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Tripped", "{0} tripped and fell", "{0} はつまずいて転んだ", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 자빠졌습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("BoobyTrap", "{0} triggered a booby trap", "{0} は仕掛け爆弾を作動させた", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 부비 트랩을 건드렸습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Ambushed", "{0} was ambushed", "{0} は奇襲攻撃を受けた", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 습격당했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Forgot", "{0} forgot what the mission was about", "{0} は何のミッションか忘れた", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 임무가뭐였는지잊었습니다.", string.Empty));
			// Quarrel, ComboFail and ComboSuccess are the three rows whose texts use both {0} and
			// {1}. Passing them to String.Format with only one argument makes it throw
			// FormatException.
			Rows.Add (new MissionLogDBRow ("Quarrel", "{0} had a fight with {1}", "{0} は{1}と戦った", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} {1}과(와)의 전투를 치렀습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Lost", "{0} was lost", "{0} は失われた", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 패배했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Map", "{0} lost the map", "{0} は地図を失った", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 지도를잃어버렸습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Refuel", "{0} forgot to refuel the ship", "{0} は宇宙船の燃料補充を忘れた", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 배에 연료 넣는 것을 잊었습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("WeaponJam", "{0}'s weapon jammed", "{0}の武器が故障した", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0}무기가망가졌습니다.", string.Empty));
			// Captured is the fifteenth Add call, so it sits at index 14, which equals
			// (int)rowIds.Captured.
			Rows.Add (new MissionLogDBRow ("Captured", "{0} was captured", "{0} は捕獲された", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 포획당했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Snacks", "{0} bought the wrong snacks", "{0} は間違ったおやつを持ってきた", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 간식을잘못 샀습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("JetpackFailed", "{0}'s jetpack malfunctioned", "{0}のジェットパックに不具合が発生", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0}제트팩이 고장났습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("ZorgonLeeches", "{0} was attacked by Zorgon leeches", "{0} はゾルゴンのヒルに攻撃された", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 조르곤거머리들의공격을 받았습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Backflip", "{0} failed a cool backflip", "{0} はバック転に失敗した", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 멋진 공중제비에실패했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("ComboFail", "{0} and {1} failed a combo attack", "{0} と{1}はコンボ攻撃で失敗した", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 그리고{1}이(가) 콤보 공격에 실패했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("SabotagePod", "{0}'s pod was sabotaged", "{0}のポッドが工作された", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0}포드가파괴당했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("LostHealthPack", "{0} lost a health pack", "{0} は体力パックを失った", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 체력 팩을 잃었습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("SuperMiss", "{0}'s super attack missed", "{0}のスーパー攻撃が外れた", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0}슈퍼 공격이 빗나갔습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Cold", "{0} caught a cold", "{0} は風邪をひいた", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 감기에걸렸습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Panic", "{0} had a panic attack", "{0} はパニック発作を起こした", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 공황 발작을 겪었습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Confuse", "{0} was a little confused", "{0} はちょっと混乱した", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 약간 혼란스럽습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Slimed", "{0} got slimed", "{0} はスライムをかけられた", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 슬라임이 되었습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Teleport", "{0} got teleported to the wrong coordinates", "{0} は間違った場所に転送された", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 잘못된좌표로 순간이동했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Fever", "{0} had a fever", "{0} は熱が出た", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 열이 납니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Stolen", "{0}'s HoloComm was stolen", "{0}のホロコムが盗まれた", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0}홀로콤을 도난당했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Gum", "{0} stepped on gum", "{0} はガムを踏んだ", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 껌을 밟았습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Hacked", "{0}'s computer was hacked", "{0}のコンピューターがハッキングされた", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0}컴퓨터가 해킹당했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Wifi", "{0} had bad wifi reception", "{0} のWIFI接続が弱い", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} Wi-Fi 감도가 안좋습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("CriticalHit", "{0} shot a critical hit", "{0} はクリティカルヒットをお見舞いした", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 치명타를 맞혔습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("NoScope", "{0} did a 360 no scope", "{0} は360ノースコープを決めた", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 스코프없이 360킬을 했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("PrecursorRune", "{0} discovered a Precursor rune", "{0} は古代の神々のルーンを発見した", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 전조 룰을 발견했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("ComboSuccess", "{0} and {1} did an awesome combo attack", "{0} と{1}は見事なコンボ攻撃を決めた", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 그리고{1}이(가) 멋진 콤보공격을 했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Plan", "{0} devised a foolproof plan", "{0} は簡単な計画を考えた", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 간단한계획을 고안했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("WinningSpree", "{0} is on a winning spree", "{0} は絶好調", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 연승 중입니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Alliance", "{0} formed an alliance with some rebels", "{0} は反乱軍と同盟を組んだ", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 저항군과 동맹을형성했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Espionage", "{0} stole enemy plans", "{0} は敵の計画を盗んだ", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 적 계획을 훔쳤습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Lucky", "{0} is feeling lucky", "{0} はラッキーな気分", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 예감이좋습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("PlotArmor", "{0} was saved by plot armor", "{0} はご都合主義に助けられた", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 플롯 방어구 덕분에 살았습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Undercover", "{0}'s undercover disguise worked", "{0}の変装がうまくいった", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0}위장이효과를 보았습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("SabotageSupplies", "{0} sabotaged enemy supplies", "{0} は敵の補給品に工作した", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 적 보급품을 습격했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Scan", "{0} scanned for enemy weaknesses", "{0} は敵の弱点を探した", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 적 약점을 스캔했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("ApplePie", "{0}'s apple pie came out great", "{0}のアップルパイはおいしくできた", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0}사과 파이가 맛있게 나왔습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("JetpackSupercharged", "{0}'s jetpack was supercharged", "{0}のジェットパックがスーパーチャージされた", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0}제트팩이 슈퍼 충전되었습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("IceCream", "{0} bought everyone ice cream", "{0} は皆にアイスクリームを持ってきた", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 모두에게 아이스크림을 샀습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("GoodFeeling", "{0} had a good feeling about this", "{0} は嬉しい予感がする", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 이번 일의 예감이좋습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("AllYourBase", "{0} hacked all their base", "{0} は奴らの基地を全部ハッキングした", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 기지를모두 해킹했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("HighGround", "{0} secured the higher ground", "{0} は高地を確保した", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 고지대를 점령했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Calibration", "{0} calibrated the pods", "{0} ポッドを調整した", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 포드를보정했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Potg", "{0} got Play of the Game", "{0} 「PLAY OF THE GAME」をゲットした", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 최고의플레이를획득했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Outmaneuver", "{0} outmaneuvered enemy pursuers", "{0} は敵の追跡から逃れた", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 적 추적자를 따돌렸습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Meme", "{0} became a meme", "{0} はミームになった", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 유행어가 되었습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Download", "{0} downloaded the internet", "{0} はインターネットをダウンロードした", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 인터넷을 다운로드했습니다.", string.Empty));
			Rows.Add (new MissionLogDBRow ("Sudoku", "{0} completed a Sudoku puzzle", "{0} 数独パズルをクリアした", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} 스도쿠퍼즐을 풀었습니다.", string.Empty));
			// This last row is at index 58. The number of Add calls, 59, has to equal the number
			// of rowIds members, or the highest enum values fall past the end of the list.
			Rows.Add (new MissionLogDBRow ("MVP", "{0} was MVP", "{0} はMVPを受賞した", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "{0} MVP였습니다.", string.Empty));

		}

		/// <summary>
		/// Returns the shared instance; all 59 rows exist no later than the first read of this
		/// property.
		/// </summary>
		public static MissionLogDB Instance
		{
			get
			{
				return NestedMissionLogDB.instance;
			}
		}

		#endregion

		/// <summary>
		/// Looks up a row by its enum member name and returns it as the interface type.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow iGRRet = null;

			try {
				// Enum.Parse is case-sensitive here, so "mvp" fails and "MVP" gives index 58. It
				// also accepts numeric strings: "5" becomes Tripped and returns Rows[5]. "100"
				// parses, but Rows[100] then throws ArgumentOutOfRangeException, which derives
				// from ArgumentException and is caught below, like the ArgumentNullException from
				// a null name.
				iGRRet = Rows[(int)Enum.Parse(typeof(MissionLogDB.rowIds), in_RowString)];
			} catch (ArgumentException e) {
				// Logs to the Unity console and leaves the result null, so callers must check the
				// return value for null.
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}

			return iGRRet;
		}

		/// <summary>
		/// Looks up by enum value: for each defined member the cast gives the row's list position
		/// directly, with no string parsing.
		/// </summary>
		public IGoogle2uRow GetGenRow(MissionLogDB.rowIds in_RowID)
		{
			IGoogle2uRow iGRRet = null;

			try {
				// For example, rowIds.Quarrel casts to 9, and Rows[9] is the Quarrel row, the
				// tenth Add call in the constructor.
				iGRRet = Rows[(int)in_RowID];

			} catch (KeyNotFoundException e) {
				Debug.LogError(in_RowID+" not found: " + e.Message);
			}

			return iGRRet;
		}

		/// <summary>
		/// Does the same index lookup as GetGenRow(rowIds) but returns the concrete row type, so
		/// callers can use it without a cast.
		/// </summary>
		public MissionLogDBRow GetRow(rowIds in_RowID)
		{
			MissionLogDBRow fnDBRow = null; ;

			try {
				fnDBRow = Rows[(int)in_RowID];

			} catch (KeyNotFoundException e) {
				Debug.LogError(in_RowID+" not found: " + e.Message);
			}

			return fnDBRow;
		}

		/// <summary>
		/// String counterpart of GetRow(rowIds) that returns the concrete type. It follows the same
		/// parsing rules as GetGenRow(string), logging and returning null when the name cannot be
		/// resolved.
		/// </summary>
		public MissionLogDBRow GetRow (string in_RowString)
		{
			MissionLogDBRow dbrRet = null;

			try {
				dbrRet = Rows[(int)Enum.Parse(typeof(MissionLogDB.rowIds), in_RowString)];
			}
			catch (ArgumentException e) {
				Debug.LogError (in_RowString + " is not a member of the rowIds enumeration.");
			}

			return dbrRet;
		}

	}
}
