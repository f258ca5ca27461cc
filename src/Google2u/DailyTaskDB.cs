/*
 * Stores the texts for twelve daily tasks, each in nine language columns, and returns rows by task
 * identifier. DailyTaskDB fills Rows once, in its private constructor, when Instance is first
 * read. Each DailyTaskDBRow keeps its trimmed strings and returns one of them by column index or
 * by column name. Most English, Japanese and Korean entries contain a {0} placeholder that is
 * returned unfilled, so the caller must insert the number. Rows, rowIds and rowNames share one
 * order.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Google2u;

namespace Google2u
{
/// <summary>
/// Each instance holds one task's text in nine languages. The identifier passed to the constructor
/// is dropped, so a row cannot report its own key.
/// </summary>
[Serializable]
public class DailyTaskDBRow : IGoogle2uRow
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


    public DailyTaskDBRow (string __ID, string __English, string __Japanese, string __German, string __Spanish, string __Chinese, string __Italian, string __French, string __Korean, string __Portuguese)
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
    /// Always 9, so a loop over the indexer from 0 to Length - 1 visits every language column
    /// exactly once.
    /// </summary>
    public int Length
    {
        get { return 9; }
    }

    /// <summary>
    /// Delegates to GetStringDataByIndex, so row[7] returns the Korean text and row[9] returns
    /// string.Empty instead of throwing.
    /// </summary>
    public string this[int i]
    {
        get
        {
            return GetStringDataByIndex(i);
        }
    }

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
    /// Column names are the English names of the languages, spelled exactly as in the case labels.
    /// Any other text, including "english" or "ja", returns string.Empty.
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

public sealed class DailyTaskDB : IGoogle2uDB
{
    /// <summary>
    /// Runs only once, when NestedDailyTaskDB is initialized. It adds twelve rows, and each row's
    /// position from 0 to 11 must equal its rowIds value. The German, Spanish, Chinese, Italian,
    /// French and Portuguese arguments are empty in every row, so those columns always read as
    /// empty.
    /// </summary>
    DailyTaskDB()
    {
        this.Rows.Add ( new DailyTaskDBRow ("CompleteAll", "Complete all daily tasks", "すべてのデイリータスクを完了する", "", "", "", "", "", "모든일간과제를 완료하세요.", "") );
        this.Rows.Add ( new DailyTaskDBRow ("CheckCommunity", "Check out the community page", "コミュニティページを見る", "", "", "", "", "", "커뮤니티페이지를확인하세요.", "") );
        // The {0} is stored as literal text. Formatting it with string.Format(text, 500) would
        // produce "Deal a total damage of 500".
        this.Rows.Add ( new DailyTaskDBRow ("GetTotalDamage", "Deal a total damage of {0}", "合計ダメージ{0}を与える", "", "", "", "", "", "{0}의총 피해량을 입히세요.", "") );
        this.Rows.Add ( new DailyTaskDBRow ("GetTotalDamageInOneTurn", "Deal a total damage of {0} in one turn", "1ターンで合計ダメージ{0}を与える", "", "", "", "", "", "한 턴에{0}의총 피해량을 입히세요.", "") );
        this.Rows.Add ( new DailyTaskDBRow ("UseSuper", "Use super powers {0} times", "スーパーパワーを{0}回使用する", "", "", "", "", "", "슈퍼파워를{0}번사용하세요.", "") );
        this.Rows.Add ( new DailyTaskDBRow ("PlayLevel", "Complete {0} episodes", "エピソード{0}個を完了", "", "", "", "", "", "에피소드{0}개를 완료하세요.", "") );
        this.Rows.Add ( new DailyTaskDBRow ("UseStamina", "Use {0} stamina", "スタミナを{0}個使用する", "", "", "", "", "", "스태미너{0}개를 사용하세요.", "") );
        this.Rows.Add ( new DailyTaskDBRow ("KillEnemies", "Destroy {0} enemies", "敵を{0}体破壊する", "", "", "", "", "", "적{0}명을 처치하세요.", "") );
        this.Rows.Add ( new DailyTaskDBRow ("CompleteMission", "Complete {0} missions", "ミッション{0}個を完了", "", "", "", "", "", "임무{0}개를 완료하세요.", "") );
        this.Rows.Add ( new DailyTaskDBRow ("WatchAd", "Watch {0} ads", "広告を{0}個見る", "", "", "", "", "", "광고{0}개를 보세요.", "") );
        this.Rows.Add ( new DailyTaskDBRow ("BreakBlocks", "Destroy {0} blocks", "ブロックを{0}個破壊する", "", "", "", "", "", "블록{0}개를 파괴하세요.", "") );
        this.Rows.Add ( new DailyTaskDBRow ("SpendCoin", "Spend {0} Hex Coins", "ヘクスコインを{0}個消費する", "", "", "", "", "", "헥스동전{0}개를 쓰세요.", "") );

    }

    public static DailyTaskDB Instance
    {
        get { return NestedDailyTaskDB.instance; }
    }

    /// <summary>
    /// Enum.Parse maps the name case-sensitively, so "UseSuper" resolves to 4 and returns Rows[4],
    /// while "usesuper" throws ArgumentException. That exception is caught and logged with
    /// Debug.LogError, and the method returns null, so callers must check the result for null.
    /// </summary>
    public IGoogle2uRow GetGenRow(string in_RowString)
    {
        IGoogle2uRow dailytaskdb_row = null;

        try
        {
            dailytaskdb_row = Rows[ (int)System.Enum.Parse (typeof(DailyTaskDB.rowIds), in_RowString) ];
        }
        catch (System.ArgumentException)
        {
            Debug.LogError (in_RowString + " is not a member of the rowIds enumeration.");
        }

        return dailytaskdb_row;
    }

    /// <summary>
    /// Casts the enum straight to a list position, so WatchAd (9) returns the tenth row.
    /// </summary>
    public IGoogle2uRow GetGenRow(DailyTaskDB.rowIds in_RowID)
    {
        IGoogle2uRow dailytaskdb_row = null;

        try
        {
            dailytaskdb_row = Rows[ (int)in_RowID ];
        }
        catch (KeyNotFoundException e)
        {
            Debug.LogError (in_RowID + " not found: " + e.Message);
        }

        return dailytaskdb_row;
    }

    public DailyTaskDBRow GetRow(DailyTaskDB.rowIds in_RowID)
    {
        DailyTaskDBRow dailytaskdb_row = null;

        try
        {
            dailytaskdb_row = Rows[ (int)in_RowID ];
        }
        catch (KeyNotFoundException e)
        {
            Debug.LogError (in_RowID + " not found: " + e.Message);
        }

        return dailytaskdb_row;
    }
    
    /// <summary>
    /// Performs the same lookup as the string GetGenRow but returns the DailyTaskDBRow type; an
    /// unknown name is still logged and yields null.
    /// </summary>
    public DailyTaskDBRow GetRow(string in_RowString)
    {
        DailyTaskDBRow dailytaskdb_row = null;

        try
        {
            dailytaskdb_row = Rows[ (int)System.Enum.Parse (typeof(DailyTaskDB.rowIds), in_RowString) ];
        }
        catch (System.ArgumentException)
        {
            Debug.LogError (in_RowString + " is not a member of the rowIds enumeration.");
        }

        return dailytaskdb_row;
    }
    

    public enum rowIds
    {
        CompleteAll = 0,
        CheckCommunity = 1,
        GetTotalDamage = 2,
        GetTotalDamageInOneTurn = 3,
        UseSuper = 4,
        PlayLevel = 5,
        UseStamina = 6,
        KillEnemies = 7,
        CompleteMission = 8,
        WatchAd = 9,
        BreakBlocks = 10,
        SpendCoin = 11,
    }
    /// <summary>
    /// Parallel to rowIds: rowNames[11] is "SpendCoin", the key of the last row added.
    /// </summary>
    public string[] rowNames = new string[]{ "CompleteAll" 
		, "CheckCommunity" 
		, "GetTotalDamage" 
		, "GetTotalDamageInOneTurn" 
		, "UseSuper" 
		, "PlayLevel" 
		, "UseStamina" 
		, "KillEnemies" 
		, "CompleteMission" 
		, "WatchAd" 
		, "BreakBlocks" 
		, "SpendCoin" };

    /// <summary>
    /// Public and mutable. Adding or removing entries after construction would shift the positions
    /// that the rowIds casts depend on.
    /// </summary>
    public List<DailyTaskDBRow> Rows = new List<DailyTaskDBRow>();

    /// <summary>
    /// Keeping the instance in a nested class with an explicit static constructor delays building
    /// DailyTaskDB until Instance is read.
    /// </summary>
    class NestedDailyTaskDB
    {
        static NestedDailyTaskDB() { }

        internal static readonly DailyTaskDB instance = new DailyTaskDB();
    }
}
}
