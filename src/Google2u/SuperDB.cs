/*
 * Defines a nine-language text row and a singleton table of 26 named entries, indexed 0 to 25 by
 * the rowIds enum, each carrying a display name per language. Rows trim their texts on
 * construction and hand them out by column position or by language name, falling back to an empty
 * string. The table is built once, the first time Instance is read, by adding rows in exactly the
 * enum's declaration order. Every lookup relies on that order, because it converts an enum value,
 * or a name parsed into one, directly into a list index. English, Japanese and Korean are filled
 * for the named entries, while the other six columns are empty except in the Null row.
 */
using System;
using System.Collections.Generic;
using Google2u;
using UnityEngine;

namespace Google2u
{
	/// <summary>
	/// Serializable, so its public string fields can be stored by the serializer; the field order
	/// English, Japanese, German, Spanish, Chinese, Italian, French, Korean, Portuguese is also the
	/// column order used by the index accessor and by the constructor's parameters.
	/// </summary>
	[System.Serializable]
	public class SuperDBRow : IGoogle2uRow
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
		/// Each text is trimmed before it is stored, so every argument must be non-null; a null
		/// would make Trim throw a NullReferenceException.
		/// </summary>
		public SuperDBRow(string __ID, string __English, string __Japanese, string __German, string __Spanish, string __Chinese, string __Italian, string __French, string __Korean, string __Portuguese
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
		/// Always nine, matching the cases of GetStringDataByIndex, so callers looping from 0 to
		/// Length - 1 visit every column once.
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
		/// Maps 0 to English up to 8 to Portuguese; for example, index 7 returns the Korean text.
		/// Any other index hits no case and returns string.Empty instead of throwing.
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
		/// Exact, case-sensitive language names only; "Korean" returns the Korean text, while
		/// "korean" or an unrecognized name returns string.Empty.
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
		/// Concatenates one "{Language : text} " segment per column, in column order and each
		/// followed by a space, so empty columns still appear as "{German : } ".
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

	public sealed class SuperDB : IGoogle2uDB
	{

		/// <summary>
		/// Same order as rowIds and the constructor's rows: rowNames[13] is "HighNoon", enum value
		/// 13, Rows[13].
		/// </summary>
		public string[]	rowNames =  { "Null","BigShot","Reserved","RocketSwarm","StasisField","Heal","Decay","Panic","Hack","AcidBlast","Shockwave","Firestorm","Blizzard","HighNoon","Hack1337","FullHeal","ExtraShot","SuperTeam","Shield","GemCap","ClearBlocks","TimeBreak","Chaos","Pandemic","Scanner","NegatronBomb" };

		/// <summary>
		/// Values run from 0 to 25 in declaration order and are used directly as list indexes;
		/// NegatronBomb is 25, the last row.
		/// </summary>
		public enum rowIds
		{
			Null,
			BigShot,
			Reserved,
			RocketSwarm,
			StasisField,
			Heal,
			Decay,
			Panic,
			Hack,
			AcidBlast,
			Shockwave,
			Firestorm,
			Blizzard,
			HighNoon,
			Hack1337,
			FullHeal,
			ExtraShot,
			SuperTeam,
			Shield,
			GemCap,
			ClearBlocks,
			TimeBreak,
			Chaos,
			Pandemic,
			Scanner,
			NegatronBomb

		}

		/// <summary>
		/// Public and mutable; adding, removing or reordering elements would break the
		/// enum-to-index mapping that every lookup depends on.
		/// </summary>
		public List<SuperDBRow> Rows = new List<SuperDBRow>();

		/// <summary>
		/// Private, so the one instance comes from the nested holder; each Add must stay at the
		/// position of its enum name.
		/// </summary>
		private  SuperDB()
		{
			// The Null row fills every column with a placeholder rather than leaving it empty,
			// unlike the named rows.
			Rows.Add( 		new SuperDBRow(	"Null",	"NULL"	,	"なし",	"NULL",	"NULL",	"NULL",	"NULL",	"NULL",	"없음",	"NULL"	));
			Rows.Add( 		new SuperDBRow(	"BigShot",	"Big Shot"	,	"ビッグショット"	,	""	,	""	,	""	,	""	,	""	,	"빅 샷"	,	""	));
			// Reserved still occupies index 2 so that every entry after it keeps its enum value.
			Rows.Add( 		new SuperDBRow(	"Reserved",	"Reserved"	,	"Reserved"	,	""	,	""	,	""	,	""	,	""	,	""	,	""	));
			Rows.Add( 		new SuperDBRow(	"RocketSwarm",	"Rocket Swarm"	,	"大量ミサイル"	,	""	,	""	,	""	,	""	,	""	,	"로켓무리"	,	""	));
			Rows.Add( 		new SuperDBRow(	"StasisField",	"Stasis Field"	,	"フィールドスタン"	,	""	,	""	,	""	,	""	,	""	,	"정지장"	,	""	));
			Rows.Add( 		new SuperDBRow(	"Heal",	"Heal"	,	"治癒"	,	""	,	""	,	""	,	""	,	""	,	"치유"	,	""	));
			Rows.Add( 		new SuperDBRow(	"Decay",	"Decay"	,	"毒"	,	""	,	""	,	""	,	""	,	""	,	"부식"	,	""	));
			Rows.Add( 		new SuperDBRow(	"Panic",	"Panic"	,	"混乱"	,	""	,	""	,	""	,	""	,	""	,	"혼란"	,	""	));
			Rows.Add( 		new SuperDBRow(	"Hack",	"Hack"	,	"ハッキング"	,	""	,	""	,	""	,	""	,	""	,	"해킹"	,	""	));
			Rows.Add( 		new SuperDBRow(	"AcidBlast",	"Acid Blast"	,	"アシッドブラスト"	,	""	,	""	,	""	,	""	,	""	,	"산성폭발"	,	""	));
			Rows.Add( 		new SuperDBRow(	"Shockwave",	"Shockwave"	,	"ショックウェーブ"	,	""	,	""	,	""	,	""	,	""	,	"충격파"	,	""	));
			Rows.Add( 		new SuperDBRow(	"Firestorm",	"Firestorm"	,	"ファイアストーム"	,	""	,	""	,	""	,	""	,	""	,	"불꽃폭풍"	,	""	));
			Rows.Add( 		new SuperDBRow(	"Blizzard",	"Blizzard"	,	"ブリザード"	,	""	,	""	,	""	,	""	,	""	,	"눈보라"	,	""	));
			Rows.Add( 		new SuperDBRow(	"HighNoon",	"High Noon"	,	"真昼の決闘"	,	""	,	""	,	""	,	""	,	""	,	"정오"	,	""	));
			Rows.Add( 		new SuperDBRow(	"Hack1337",	"1337 Hack"	,	"ハッキング1337"	,	""	,	""	,	""	,	""	,	""	,	"1337 해킹"	,	""	));
			Rows.Add( 		new SuperDBRow(	"FullHeal",	"Full Heal"	,	"完全治癒"	,	""	,	""	,	""	,	""	,	""	,	"완전치유"	,	""	));
			Rows.Add( 		new SuperDBRow(	"ExtraShot",	"Extra Shot"	,	"追加ショット"	,	""	,	""	,	""	,	""	,	""	,	"추가공격"	,	""	));
			Rows.Add( 		new SuperDBRow(	"SuperTeam",	"Super Team"	,	"スーパーチーム"	,	""	,	""	,	""	,	""	,	""	,	"슈퍼팀"	,	""	));
			Rows.Add( 		new SuperDBRow(	"Shield",	"Shield"	,	"シールド"	,	""	,	""	,	""	,	""	,	""	,	"실드"	,	""	));
			// The enum name and the English text differ here, so lookups must use "GemCap", not
			// "Shifty Coins++"; display texts are not keys.
			Rows.Add( 		new SuperDBRow(	"GemCap",	"Shifty Coins++"	,	"シフティコイン++"	,	""	,	""	,	""	,	""	,	""	,	"시프티 동전++"	,	""	));
			Rows.Add( 		new SuperDBRow(	"ClearBlocks",	"Clear Blocks"	,	"ブロッククリア"	,	""	,	""	,	""	,	""	,	""	,	"블록치우기"	,	""	));
			Rows.Add( 		new SuperDBRow(	"TimeBreak",	"Time Break"	,	"時間よ止まれ"	,	""	,	""	,	""	,	""	,	""	,	"휴식시간"	,	""	));
			// Panic and Chaos carry the same Korean text, so a text value cannot be mapped back to
			// a single entry.
			Rows.Add( 		new SuperDBRow(	"Chaos",	"Chaos"	,	"カオス"	,	""	,	""	,	""	,	""	,	""	,	"혼란"	,	""	));
			Rows.Add( 		new SuperDBRow(	"Pandemic",	"Pandemic"	,	"パンデミック"	,	""	,	""	,	""	,	""	,	""	,	"범유행"	,	""	));
			Rows.Add( 		new SuperDBRow(	"Scanner",	"Scanner"	,	"スキャナー"	,	""	,	""	,	""	,	""	,	""	,	"스캐너"	,	""	));
			Rows.Add( 		new SuperDBRow(	"NegatronBomb",	"Negatron Bomb"	,	"ネガトロン爆弾"	,	""	,	""	,	""	,	""	,	""	,	"음전자 폭탄"	,	""	));

		}

		/// <summary>
		/// Returns the instance held by the nested class, constructed on first access and shared
		/// after that.
		/// </summary>
		public static SuperDB Instance
		{
			get
			{
				return NestedSuperDB.instance;
			}
		}

		/// <summary>
		/// The empty static constructor keeps initialization of instance deferred until this nested
		/// type is first used.
		/// </summary>
		private class NestedSuperDB
		{
			//Explicit static constructor to tell c# compiler not to mark type as beforefieldinit.
			static NestedSuperDB()
			{
			}
			internal static readonly SuperDB instance = new SuperDB();
		}



		/// <summary>
		/// Case-sensitive parse: "Heal" gives 5 and Rows[5], and a numeric string such as "8" gives
		/// Hack. Null, empty or unknown names raise ArgumentException or a subclass, which is
		/// logged before null is returned.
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
		/// Casts the enum directly to a list index, so it returns the row added at that position in
		/// the constructor.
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

		/// <summary>
		/// Same index lookup, but it returns the concrete SuperDBRow so callers can read its
		/// language fields.
		/// </summary>
		public SuperDBRow GetRow(rowIds in_RowID)
		{
			SuperDBRow returnVal = null;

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
		/// Typed counterpart of GetGenRow(string), with the same parsing, logging and null result
		/// on failure.
		/// </summary>
		public SuperDBRow GetRow(string in_RowString)
		{
			SuperDBRow result = null;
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
