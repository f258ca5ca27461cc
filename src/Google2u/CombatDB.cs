/*
 * Holds a fixed table of combat interface texts, each in nine language columns, and returns rows
 * by identifier. The private CombatDB constructor builds every CombatDBRow the first time Instance
 * is read, and the table is not reloaded here afterwards. Callers choose a row either by a rowIds
 * value or by that value's name, which Enum.Parse turns into the same position in Rows. They then
 * read one language from the row, either by column index or by column name. The row order in the
 * constructor, the rowIds numbers and rowNames must stay aligned, because every lookup indexes
 * Rows by position.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Google2u;

namespace Google2u
{
[Serializable]
public class CombatDBRow : IGoogle2uRow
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
    /// Each argument is trimmed, so " WAVE " is stored as "WAVE"; a null argument would make its
    /// Trim call throw NullReferenceException. __ID only fills a position in the argument list and
    /// is not kept.
    /// </summary>
    public CombatDBRow (string __ID, string __English, string __Japanese, string __German, string __Spanish, string __Chinese, string __Italian, string __French, string __Korean, string __Portuguese)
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
    /// Indices follow the constructor's parameter order, from 0 for English to 8 for Portuguese. An
    /// index outside 0..8, such as 9 or -1, matches no case and returns string.Empty instead of
    /// throwing.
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
    /// The match is exact and case-sensitive: "Korean" returns the Korean text, while "korean" or a
    /// null name matches no case and returns string.Empty.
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

public sealed class CombatDB : IGoogle2uDB
{
    /// <summary>
    /// Private, so the only instance is the one NestedCombatDB creates. Rows are appended in rowIds
    /// order, from Energy at 0 to Immune at 12. Inserting or moving a line here shifts every later
    /// position unless rowIds and rowNames are changed to match.
    /// </summary>
    CombatDB()
    {
        this.Rows.Add ( new CombatDBRow ("Energy", "ENERGY", "エネルギー", "", "", "", "", "", "에너지", "") );
        this.Rows.Add ( new CombatDBRow ("InsufficientEnergy", "INSUFFICIENT ENERGY", "エネルギー不足", "", "", "", "", "", "에너지부족", "") );
        this.Rows.Add ( new CombatDBRow ("Wave", "WAVE", "ウェーブ", "", "", "", "", "", "웨이브", "") );
        this.Rows.Add ( new CombatDBRow ("Warning", "WARNING", "警告", "", "", "", "", "", "경고", "") );
        this.Rows.Add ( new CombatDBRow ("BossBattle", "BOSS BATTLE", "ボス戦", "", "", "", "", "", "보스전투", "") );
        this.Rows.Add ( new CombatDBRow ("Name", "NAME", "名前", "", "", "", "", "", "이름", "") );
        this.Rows.Add ( new CombatDBRow ("Weakness", "WEAKNESS", "", "", "", "", "", "", "", "") );
        this.Rows.Add ( new CombatDBRow ("DangerLevel", "Danger Level", "危険レベル", "", "", "", "", "", "위험레벨", "") );
        this.Rows.Add ( new CombatDBRow ("Score", "Total Damage", "合計ダメージ", "", "", "", "", "", "총피해량", "") );
        this.Rows.Add ( new CombatDBRow ("NoTarget", "No target found", "ターゲットが見つかりません", "", "", "", "", "", "발견된대상없음", "") );
        this.Rows.Add ( new CombatDBRow ("PanicMode", "Panic Mode", "混乱モード", "", "", "", "", "", "혼란모드", "") );
        this.Rows.Add ( new CombatDBRow ("Resist", "Resist", "撃退する", "", "", "", "", "", "저항하다", "") );
        this.Rows.Add ( new CombatDBRow ("Immune", "Immune", "免疫性の", "", "", "", "", "", "면역이 된", "") );

    }

    public static CombatDB Instance
    {
        get { return NestedCombatDB.instance; }
    }

    /// <summary>
    /// Case-sensitive Enum.Parse turns the name into its rowIds number, which is used as the list
    /// index: "Wave" gives 2 and returns Rows[2]. An unknown name, a null string, or a numeric
    /// string such as "40" that parses but lies past the list all raise ArgumentException or one of
    /// its subclasses. That exception is logged and the method returns null.
    /// </summary>
    public IGoogle2uRow GetGenRow(string in_RowString)
    {
        IGoogle2uRow combatdb_row = null;

        try
        {
            combatdb_row = Rows[ (int)System.Enum.Parse (typeof(CombatDB.rowIds), in_RowString) ];
        }
        catch (System.ArgumentException)
        {
            Debug.LogError (in_RowString + " is not a member of the rowIds enumeration.");
        }

        return combatdb_row;
    }

    public IGoogle2uRow GetGenRow(CombatDB.rowIds in_RowID)
    {
        IGoogle2uRow combatdb_row = null;

        try
        {
            combatdb_row = Rows[ (int)in_RowID ];
        }
        catch (KeyNotFoundException e)
        {
            Debug.LogError (in_RowID + " not found: " + e.Message);
        }

        return combatdb_row;
    }

    /// <summary>
    /// Uses the enum's numeric value directly as the list position, so Name (5) returns the sixth
    /// row added in the constructor.
    /// </summary>
    public CombatDBRow GetRow(CombatDB.rowIds in_RowID)
    {
        CombatDBRow combatdb_row = null;

        try
        {
            combatdb_row = Rows[ (int)in_RowID ];
        }
        catch (KeyNotFoundException e)
        {
            Debug.LogError (in_RowID + " not found: " + e.Message);
        }

        return combatdb_row;
    }
    
    public CombatDBRow GetRow(string in_RowString)
    {
        CombatDBRow combatdb_row = null;

        try
        {
            combatdb_row = Rows[ (int)System.Enum.Parse (typeof(CombatDB.rowIds), in_RowString) ];
        }
        catch (System.ArgumentException)
        {
            Debug.LogError (in_RowString + " is not a member of the rowIds enumeration.");
        }

        return combatdb_row;
    }
    

    /// <summary>
    /// Each value is its row's zero-based position in Rows. The values must run from 0 without gaps
    /// so that the casts in the lookups land on the intended row.
    /// </summary>
    public enum rowIds
    {
        Energy = 0,
        InsufficientEnergy = 1,
        Wave = 2,
        Warning = 3,
        BossBattle = 4,
        Name = 5,
        Weakness = 6,
        DangerLevel = 7,
        Score = 8,
        NoTarget = 9,
        PanicMode = 10,
        Resist = 11,
        Immune = 12,
    }
    /// <summary>
    /// Listed in the same order as rowIds, so rowNames[i] is the identifier of Rows[i]; nothing in
    /// this class reads the array.
    /// </summary>
    public string[] rowNames = new string[]{ "Energy" 
		, "InsufficientEnergy" 
		, "Wave" 
		, "Warning" 
		, "BossBattle" 
		, "Name" 
		, "Weakness" 
		, "DangerLevel" 
		, "Score" 
		, "NoTarget" 
		, "PanicMode" 
		, "Resist" 
		, "Immune" };

    public List<CombatDBRow> Rows = new List<CombatDBRow>();

    /// <summary>
    /// The explicit static constructor stops the runtime from initializing instance early, so
    /// CombatDB is built lazily on first use. Static field initialization also ensures that this
    /// construction runs only once.
    /// </summary>
    class NestedCombatDB
    {
        static NestedCombatDB() { }

        internal static readonly CombatDB instance = new CombatDB();
    }
}
}
