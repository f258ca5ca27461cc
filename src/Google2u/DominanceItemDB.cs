/*
 * Keeps the descriptions of ten dominance items in nine language columns and looks them up by item
 * identifier. The first time Instance is read, the private DominanceItemDB constructor adds one
 * DominanceItemDBRow per item, in rowIds order. Lookups turn an enum value, or its name, into a
 * position in Rows and return that row. A name that cannot be resolved is logged as an error and
 * yields null. The returned row then gives its text by column index or by column name.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Google2u;

namespace Google2u
{
[Serializable]
public class DominanceItemDBRow : IGoogle2uRow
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
    /// Trims surrounding whitespace from each of the nine texts. A null argument would make Trim
    /// throw, so empty columns are passed as "".
    /// </summary>
    public DominanceItemDBRow (string __ID, string __English, string __Japanese, string __German, string __Spanish, string __Chinese, string __Italian, string __French, string __Korean, string __Portuguese)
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
    
    public int Length
    {
        get { return 9; }
    }

    public string this[int i]
    {
        get
        {
            return GetStringDataByIndex(i);
        }
    }

    /// <summary>
    /// Index order matches constructor order: for the FullHeal row, index 0 returns the English
    /// text and index 7 the Korean text. Any number past 8 returns string.Empty.
    /// </summary>
    public string GetStringDataByIndex(int index)
    {
        string val = string.Empty;
        switch(index)
        {
            case 0:
                val = _English.ToString();
                break;
            case 1:
                val = _Japanese.ToString();
                break;
            case 2:
                val = _German.ToString();
                break;
            case 3:
                val = _Spanish.ToString();
                break;
            case 4:
                val = _Chinese.ToString();
                break;
            case 5:
                val = _Italian.ToString();
                break;
            case 6:
                val = _French.ToString();
                break;
            case 7:
                val = _Korean.ToString();
                break;
            case 8:
                val = _Portuguese.ToString();
                break;
        }
        return val;
    }

    /// <summary>
    /// An unmatched column name, including one with different casing such as "ENGLISH", leaves val
    /// at string.Empty.
    /// </summary>
    public string GetStringData(string colID)
    {
        string val = string.Empty;
        switch(colID)
        {
            case "English":
                val = _English.ToString();
                break;
            case "Japanese":
                val = _Japanese.ToString();
                break;
            case "German":
                val = _German.ToString();
                break;
            case "Spanish":
                val = _Spanish.ToString();
                break;
            case "Chinese":
                val = _Chinese.ToString();
                break;
            case "Italian":
                val = _Italian.ToString();
                break;
            case "French":
                val = _French.ToString();
                break;
            case "Korean":
                val = _Korean.ToString();
                break;
            case "Portuguese":
                val = _Portuguese.ToString();
                break;
        }
        return val;
    }

    /// <summary>
    /// Lists all nine columns as "{Language : text} " pairs in index order. Empty columns appear as
    /// "{German : } ", and the result ends with a space.
    /// </summary>
    public override string ToString()
    {
        string desc = string.Empty;

        desc += "{English : " + _English.ToString() + "} ";
        desc += "{Japanese : " + _Japanese.ToString() + "} ";
        desc += "{German : " + _German.ToString() + "} ";
        desc += "{Spanish : " + _Spanish.ToString() + "} ";
        desc += "{Chinese : " + _Chinese.ToString() + "} ";
        desc += "{Italian : " + _Italian.ToString() + "} ";
        desc += "{French : " + _French.ToString() + "} ";
        desc += "{Korean : " + _Korean.ToString() + "} ";
        desc += "{Portuguese : " + _Portuguese.ToString() + "} ";
        return desc;
    }
}

public sealed class DominanceItemDB : IGoogle2uDB
{
    /// <summary>
    /// Adds ten rows at positions 0 to 9, matching rowIds from FullHeal to DecayAll. A new item
    /// needs three things kept in step: a line here, a rowIds value equal to its position, and a
    /// rowNames entry at the same index.
    /// </summary>
    DominanceItemDB()
    {
        this.Rows.Add ( new DominanceItemDBRow ("FullHeal", "Instantly heals HP to full", "HPを即時に完全回復", "", "", "", "", "", "즉시HP를완전히 치유합니다.", "") );
        this.Rows.Add ( new DominanceItemDBRow ("ExtraShot", "Gain an extra shot", "追加のスロットを獲得", "", "", "", "", "", "추가공격을 얻습니다.", "") );
        this.Rows.Add ( new DominanceItemDBRow ("SuperTeam", "Instantly charge team SUPER", "チームスーパーを即時チャージ", "", "", "", "", "", "팀 슈퍼를즉시충전합니다.", "") );
        this.Rows.Add ( new DominanceItemDBRow ("Shield", "Gain a small shield (Not stackable)", "小さなシールドを獲得（積み重ね不可能）", "", "", "", "", "", "작은실드를 얻습니다. (중첩불가)", "") );
        this.Rows.Add ( new DominanceItemDBRow ("GemCap", "Carry more Shifty Coins", "シフティコインをもっと運ぶ", "", "", "", "", "", "시프티 동전 보유량이 늘어납니다.", "") );
        this.Rows.Add ( new DominanceItemDBRow ("ClearBlocks", "Clear all blocks", "すべてのブロックをクリア", "", "", "", "", "", "모든블록을 제거합니다.", "") );
        this.Rows.Add ( new DominanceItemDBRow ("HackAll", "Hack all enemies", "敵全員をハッキングする", "", "", "", "", "", "모든적을해킹합니다.", "") );
        this.Rows.Add ( new DominanceItemDBRow ("StunAll", "Stun all enemies", "敵全員を気絶させる", "", "", "", "", "", "모든적을기절시킵니다.", "") );
        this.Rows.Add ( new DominanceItemDBRow ("PanicAll", "Cause all enemies to panic", "敵全員を混乱させる", "", "", "", "", "", "모든적을혼란에 빠뜨립니다.", "") );
        this.Rows.Add ( new DominanceItemDBRow ("DecayAll", "Decay all enemies", "敵全員に毒を盛る", "", "", "", "", "", "모든적을부식시킵니다.", "") );

    }

    public static DominanceItemDB Instance
    {
        get { return NestedDominanceItemDB.instance; }
    }

    /// <summary>
    /// Case-sensitive Enum.Parse gives "Shield" the value 3, so Rows[3] is returned. Numeric
    /// strings also parse: "5" returns ClearBlocks. "10" parses but indexes past the ten rows; the
    /// resulting ArgumentOutOfRangeException is an ArgumentException, so it is logged and null is
    /// returned.
    /// </summary>
    public IGoogle2uRow GetGenRow(string in_RowString)
    {
        IGoogle2uRow dominanceitemdb_row = null;

        try
        {
            dominanceitemdb_row = Rows[ (int)System.Enum.Parse (typeof(DominanceItemDB.rowIds), in_RowString) ];
        }
        catch (System.ArgumentException)
        {
            Debug.LogError (in_RowString + " is not a member of the rowIds enumeration.");
        }

        return dominanceitemdb_row;
    }

    /// <summary>
    /// Looks up by position only; any rowIds value from 0 to 9 lands on a row added in the
    /// constructor.
    /// </summary>
    public IGoogle2uRow GetGenRow(DominanceItemDB.rowIds in_RowID)
    {
        IGoogle2uRow dominanceitemdb_row = null;

        try
        {
            dominanceitemdb_row = Rows[ (int)in_RowID ];
        }
        catch (KeyNotFoundException e)
        {
            Debug.LogError (in_RowID + " not found: " + e.Message);
        }

        return dominanceitemdb_row;
    }

    public DominanceItemDBRow GetRow(DominanceItemDB.rowIds in_RowID)
    {
        DominanceItemDBRow dominanceitemdb_row = null;

        try
        {
            dominanceitemdb_row = Rows[ (int)in_RowID ];
        }
        catch (KeyNotFoundException e)
        {
            Debug.LogError (in_RowID + " not found: " + e.Message);
        }

        return dominanceitemdb_row;
    }
    
    /// <summary>
    /// Returns the concrete row type, with the same logging and null result as the other name
    /// lookup.
    /// </summary>
    public DominanceItemDBRow GetRow(string in_RowString)
    {
        DominanceItemDBRow dominanceitemdb_row = null;

        try
        {
            dominanceitemdb_row = Rows[ (int)System.Enum.Parse (typeof(DominanceItemDB.rowIds), in_RowString) ];
        }
        catch (System.ArgumentException)
        {
            Debug.LogError (in_RowString + " is not a member of the rowIds enumeration.");
        }

        return dominanceitemdb_row;
    }
    

    /// <summary>
    /// The numbers are list positions and are not stored in the rows. Renumbering one without
    /// moving its constructor line would return a different item's text.
    /// </summary>
    public enum rowIds
    {
        FullHeal = 0,
        ExtraShot = 1,
        SuperTeam = 2,
        Shield = 3,
        GemCap = 4,
        ClearBlocks = 5,
        HackAll = 6,
        StunAll = 7,
        PanicAll = 8,
        DecayAll = 9,
    }
    /// <summary>
    /// Kept in step with rowIds, so rowNames[3] is "Shield"; the class itself never reads this
    /// array.
    /// </summary>
    public string[] rowNames = new string[]{ "FullHeal" 
		, "ExtraShot" 
		, "SuperTeam" 
		, "Shield" 
		, "GemCap" 
		, "ClearBlocks" 
		, "HackAll" 
		, "StunAll" 
		, "PanicAll" 
		, "DecayAll" };

    public List<DominanceItemDBRow> Rows = new List<DominanceItemDBRow>();

    /// <summary>
    /// The nested class's static field holds the single DominanceItemDB. Its empty static
    /// constructor delays creation until Instance is first read, and the runtime runs that
    /// initialization once.
    /// </summary>
    class NestedDominanceItemDB
    {
        static NestedDominanceItemDB() { }

        internal static readonly DominanceItemDB instance = new DominanceItemDB();
    }
}
}
