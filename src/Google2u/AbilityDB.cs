/*
 * Holds a fixed table of ability names in nine languages, built once inside a lazily created
 * singleton. AbilityDBRow stores one ability's trimmed text per language and returns it by column
 * index (0 English through 8 Portuguese) or by exact column name. AbilityDB fills Rows in the same
 * order as rowNames and the rowIds enum, so an ability's enum value is also its list index.
 * Lookups take either a rowIds value or its name as a string, and Enum.Parse turns the name into
 * that index.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace Google2u
{
   /// <summary>
   /// One ability's localized names, one public field per language column.
   /// </summary>
   [Serializable]
   public class AbilityDBRow : IGoogle2uRow
   {
      /// <summary>
      /// The order of these nine fields sets the column indices used by GetStringDataByIndex and
      /// ToString: 0 English, 1 Japanese, 2 German, 3 Spanish, 4 Chinese, 5 Italian, 6 French, 7
      /// Korean, 8 Portuguese.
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
      /// Trims leading and trailing whitespace from each language string, so a cell of " Looter "
      /// is stored as "Looter". Trim is called on every language argument, so a null one throws
      /// NullReferenceException.
      /// </summary>
      public AbilityDBRow(string __ID, string __English, string __Japanese, string __German, string __Spanish, string __Chinese, string __Italian, string __French, string __Korean, string __Portuguese)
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
      /// Column count, matching the nine indices 0 to 8 that GetStringDataByIndex answers.
      /// </summary>
      public int Length
      {
         get { return 9; }
      }

      /// <summary>
      /// Same as GetStringDataByIndex, so row[7] gives the Korean text and row[9] gives an empty
      /// string.
      /// </summary>
      public string this[int i]
      {
         get
         {
            return GetStringDataByIndex(i);
         }
      }


      /// <summary>
      /// Maps a column index to its language field. Any index outside 0 to 8, negatives included,
      /// matches no case and returns string.Empty instead of throwing.
      /// </summary>
      public string GetStringDataByIndex(int index)
      {
         string s = string.Empty;
         switch (index) {
            case 0:
               s = _English.ToString();
               break;
            case 1:
               s = _Japanese.ToString();
               break;
            case 2:
               s = _German.ToString();
               break;
            case 3:
               s = _Spanish.ToString();
               break;
            case 4:
               s = _Chinese.ToString();
               break;
            case 5:
               s = _Italian.ToString();
               break;
            case 6:
               s = _French.ToString();
               break;
            case 7:
               s = _Korean.ToString();
               break;
            case 8:
               s = _Portuguese.ToString();
               break;
         }
         return s;
      }


      /// <summary>
      /// Matches the exact, case-sensitive language name, so "english", null or an unknown name
      /// matches no case and returns string.Empty.
      /// </summary>
      public string GetStringData(string colID)
      {
         string s = string.Empty;
         switch (colID) {
            case "English":
               s = _English.ToString();
               break;
            case "Japanese":
               s = _Japanese.ToString();
               break;
            case "German":
               s = _German.ToString();
               break;
            case "Spanish":
               s = _Spanish.ToString();
               break;
            case "Chinese":
               s = _Chinese.ToString();
               break;
            case "Italian":
               s = _Italian.ToString();
               break;
            case "French":
               s = _French.ToString();
               break;
            case "Korean":
               s = _Korean.ToString();
               break;
            case "Portuguese":
               s = _Portuguese.ToString();
               break;
         }
         return s;
      }

      /// <summary>
      /// Builds a debug string of all nine columns as "{Language : text} " pairs in index order,
      /// each followed by a space, so the result ends with a trailing space.
      /// </summary>
      public override string ToString()
      {
         string s = string.Empty;
         s += "{English : " + _English.ToString() + "} ";
         s += "{Japanese : " + _Japanese.ToString() + "} ";
         s += "{German : " + _German.ToString() + "} ";
         s += "{Spanish : " + _Spanish.ToString() + "} ";
         s += "{Chinese : " + _Chinese.ToString() + "} ";
         s += "{Italian : " + _Italian.ToString() + "} ";
         s += "{French : " + _French.ToString() + "} ";
         s += "{Korean : " + _Korean.ToString() + "} ";
         s += "{Portuguese : " + _Portuguese.ToString() + "} ";
         return s;
      }
   }


   /// <summary>
   /// Singleton table of all ability rows: the constructor is private, so Instance is the only way
   /// to get it.
   /// </summary>
   public sealed class AbilityDB : IGoogle2uDB
   {
      /// <summary>
      /// Row IDs in list order: entry i names Rows[i] and equals the name of rowIds value i, with
      /// 31 entries from NULL (0) to PARTNER (30). A new ability has to go here, into the
      /// constructor and into rowIds at the same position.
      /// </summary>
      public string[] rowNames = new string[]{
         "NULL",
         "CHEERLEADER",
         "BATTLETHEME",
         "SHOCKPROOF",
         "BURNPROOF",
         "CRYOPROOF",
         "ACIDPROOF",
         "FREEFLOW",
         "ANTIVIRUS",
         "MAINTENANCE",
         "TRANQUILITY",
         "MARKSMAN",
         "LOOTER",
         "SUPERHERO",
         "BOUNCER",
         "SUPERCHARGER",
         "TOUGHGUY",
         "SUPPLIER",
         "EXTRABOOM",
         "EXTRALIFE",
         "MAXHPUP",
         "ATTACKUP",
         "BURNRESIST",
         "CRYORESIST",
         "SHOCKRESIST",
         "ACIDRESIST",
         "STASISRESIST",
         "DECAYRESIST",
         "HACKRESIST",
         "PANICRESIST",
         "PARTNER"
      };

      /// <summary>
      /// Filled by the constructor, and position is the lookup key, so reordering or removing
      /// entries shifts every later ID onto the wrong row.
      /// </summary>
      public List<AbilityDBRow> Rows = new List<AbilityDBRow>();

      /// <summary>
      /// Adds one row per ability in rowIds order. Each call passes the ID first and then the nine
      /// language columns in field order. The NULL row fills every column, while all other rows
      /// fill only English, Japanese and Korean and pass empty strings for the rest.
      /// </summary>
      private AbilityDB() 
      {
         Rows.Add(new AbilityDBRow("NULL", "NULL", "なし", "NULL", "NULL", "NULL", "NULL", "NULL", "없음", "NULL"));
         Rows.Add(new AbilityDBRow("CHEERLEADER", "Cheerleader", "チアリーダー", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "치어리더", string.Empty));
         Rows.Add(new AbilityDBRow("BATTLETHEME", "Battle Theme", "バトルテーマ", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "전투테마", string.Empty));
         Rows.Add(new AbilityDBRow("SHOCKPROOF", "Shockproof", "耐衝撃", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "충격흡수", string.Empty));
         Rows.Add(new AbilityDBRow("BURNPROOF", "Burnproof", "耐燃焼", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "화상흡수", string.Empty));
         Rows.Add(new AbilityDBRow("CRYOPROOF", "Cryoproof", "耐氷結", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "냉기흡수", string.Empty));
         Rows.Add(new AbilityDBRow("ACIDPROOF", "Acidproof", "耐酸", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "산성흡수", string.Empty));
         Rows.Add(new AbilityDBRow("FREEFLOW", "Free Flow", "耐気絶", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "자유흐름", string.Empty));
         Rows.Add(new AbilityDBRow("ANTIVIRUS", "Anti-Virus", "アンチウィルス", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "항 바이러스", string.Empty));
         Rows.Add(new AbilityDBRow("MAINTENANCE", "Maintenance", "メンテナンス", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "유지", string.Empty));
         Rows.Add(new AbilityDBRow("TRANQUILITY", "Tranquility", "トランキル", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "평온", string.Empty));
         Rows.Add(new AbilityDBRow("MARKSMAN", "Marksman", "ヒットマン", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "사수", string.Empty));
         Rows.Add(new AbilityDBRow("LOOTER", "Looter", "略奪者", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "약탈꾼", string.Empty));
         Rows.Add(new AbilityDBRow("SUPERHERO", "Superhero", "スーパーヒーロー", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "슈퍼히어로", string.Empty));
         Rows.Add(new AbilityDBRow("BOUNCER", "Bouncer", "バウンサー", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "문지기", string.Empty));
         Rows.Add(new AbilityDBRow("SUPERCHARGER", "Supercharger", "スーパーチャージャー", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "슈퍼차저", string.Empty));
         Rows.Add(new AbilityDBRow("TOUGHGUY", "Tough Guy", "タフガイ", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "터프가이", string.Empty));
         Rows.Add(new AbilityDBRow("SUPPLIER", "Supplier", "サプライヤー", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "공급자", string.Empty));
         Rows.Add(new AbilityDBRow("EXTRABOOM", "Extra Boom Block", "追加ボムブロック", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "추가붐 블록", string.Empty));
         Rows.Add(new AbilityDBRow("EXTRALIFE", "Extra Life Block", "追加ライフブロック", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "추가생명블록", string.Empty));
         Rows.Add(new AbilityDBRow("MAXHPUP", "Max HP++", "最大HP++", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "최대HP++", string.Empty));
         Rows.Add(new AbilityDBRow("ATTACKUP", "Attack++", "攻撃++", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "공격++", string.Empty));
         Rows.Add(new AbilityDBRow("BURNRESIST", "Burn Resist++", "燃料耐性++", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "화상저항++", string.Empty));
         Rows.Add(new AbilityDBRow("CRYORESIST", "Cryo Resist++", "氷結耐性++", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "냉기저항++", string.Empty));
         Rows.Add(new AbilityDBRow("SHOCKRESIST", "Shock Resist++", "電気耐性++", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "충격저항++", string.Empty));
         Rows.Add(new AbilityDBRow("ACIDRESIST", "Acid Resist++", "酸耐性++", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "산성저항++", string.Empty));
         Rows.Add(new AbilityDBRow("STASISRESIST", "Stasis Resist++", "気絶耐性++", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "전기저항++", string.Empty));
         Rows.Add(new AbilityDBRow("DECAYRESIST", "Decay Resist++", "毒耐性++", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "부식저항++", string.Empty));
         Rows.Add(new AbilityDBRow("HACKRESIST", "Hack Resist++", "ハッキング耐性++", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "해킹저항++", string.Empty));
         Rows.Add(new AbilityDBRow("PANICRESIST", "Panic Resist++", "混乱耐性++", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "혼란저항++", string.Empty));
         Rows.Add(new AbilityDBRow("PARTNER", "Partner", "相棒", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "파트너", string.Empty));
      }

      /// <summary>
      /// Each value equals its row's position in Rows and rowNames. For example, MAXHPUP = 20
      /// selects the 21st Add, the "Max HP++" row.
      /// </summary>
      public enum rowIds
      {
         NULL = 0,
         CHEERLEADER = 1,
         BATTLETHEME = 2,
         SHOCKPROOF = 3,
         BURNPROOF = 4,
         CRYOPROOF = 5,
         ACIDPROOF = 6,
         FREEFLOW = 7,
         ANTIVIRUS = 8,
         MAINTENANCE = 9,
         TRANQUILITY = 10,
         MARKSMAN = 11,
         LOOTER = 12,
         SUPERHERO = 13,
         BOUNCER = 14,
         SUPERCHARGER = 15,
         TOUGHGUY = 16,
         SUPPLIER = 17,
         EXTRABOOM = 18,
         EXTRALIFE = 19,
         MAXHPUP = 20,
         ATTACKUP = 21,
         BURNRESIST = 22,
         CRYORESIST = 23,
         SHOCKRESIST = 24,
         ACIDRESIST = 25,
         STASISRESIST = 26,
         DECAYRESIST = 27,
         HACKRESIST = 28,
         PANICRESIST = 29,
         PARTNER = 30,
      };

      /// <summary>
      /// The first read triggers the nested class's static initialization, which runs the
      /// constructor and fills Rows. Later reads return that same object.
      /// </summary>
      public static AbilityDB Instance
      {
         get { return NestedAbilityDB.instance; }
      }


      /// <summary>
      /// Enum.Parse, which is case-sensitive, turns the name into an enum whose int is the list
      /// index, e.g. "LOOTER" → 12 → the Looter row. An unknown name, a null name or a numeric
      /// string outside 0 to 30 raises ArgumentException or one of its subclasses. That exception
      /// is caught and logged, and the method returns null.
      /// </summary>
      public IGoogle2uRow GetGenRow(string in_RowString)
      {
         IGoogle2uRow lookupRow = null;

         try
         {
            lookupRow = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
         }
         catch (ArgumentException)
         {
            UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
         }
         return lookupRow;
      }

      /// <summary>
      /// Returns the row at the enum's int value, typed as the shared IGoogle2uRow interface. The
      /// defined values 0 to 30 line up with the list positions.
      /// </summary>
      public IGoogle2uRow GetGenRow(rowIds in_RowID)
      {
         IGoogle2uRow lookupRow = null;
         try
         {
            int rowIndex = (int)in_RowID;
            lookupRow = Rows[rowIndex];
         }
         catch (KeyNotFoundException e)
         {
            UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
         }
         return lookupRow;
      }


      /// <summary>
      /// Same index lookup as the enum overload of GetGenRow, but typed as AbilityDBRow so callers
      /// can read the language fields directly.
      /// </summary>
      public AbilityDBRow GetRow(rowIds in_RowID)
      {
         AbilityDBRow lookupRow = null;
         try
         {
            int rowIndex = (int)in_RowID;
            lookupRow = Rows[rowIndex];
         }
         catch (KeyNotFoundException e)
         {
            UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
         }
         return lookupRow;
      }


      /// <summary>
      /// Parses and guards the name exactly like the string overload of GetGenRow. Unknown or null
      /// names are logged and yield null, so callers need to check the result.
      /// </summary>
      public AbilityDBRow GetRow(string in_RowString)
      {
         AbilityDBRow lookupRow = null;

         try
         {
            lookupRow = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
         }
         catch (ArgumentException)
         {
            UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
         }
         return lookupRow;
      }

      /// <summary>
      /// Holds the single instance. The explicit static constructor stops the runtime from
      /// initializing the field before the class is first used, so the AbilityDB is built on the
      /// first Instance read. The runtime runs a type's static initialization only once.
      /// </summary>
      class NestedAbilityDB
      {
         static NestedAbilityDB() { }
         internal static readonly AbilityDB instance = new AbilityDB();
      }
   }
}
