/*
 * Provides a fixed table of localized display names for forty tech items: ten tiers, each with
 * Life, Boom, Plasma and Shield. The table is built once on first access and shared through
 * Instance. The constructor adds one TechDBRow per rowIds member in enum order. All four lookups
 * convert an id, or a name parsed with Enum.Parse, to that enum's integer and use it to index
 * Rows. Names that do not parse are logged and produce null.
 */
namespace Google2u
{
using System;
using System.Collections.Generic;
using UnityEngine;

public sealed class TechDB : IGoogle2uDB
{
    /// <summary>
    /// Values follow (tier - 1) * 4 + kind, with Life 0, Boom 1, Plasma 2 and Shield 3. For
    /// example, T3Plasma is 2 * 4 + 2 = 10, and T10Shield is 39, the last index of Rows.
    /// </summary>
    public enum rowIds
    {
        T1Life,
        T1Boom,
        T1Plasma,
        T1Shield,
        T2Life,
        T2Boom,
        T2Plasma,
        T2Shield,
        T3Life,
        T3Boom,
        T3Plasma,
        T3Shield,
        T4Life,
        T4Boom,
        T4Plasma,
        T4Shield,
        T5Life,
        T5Boom,
        T5Plasma,
        T5Shield,
        T6Life,
        T6Boom,
        T6Plasma,
        T6Shield,
        T7Life,
        T7Boom,
        T7Plasma,
        T7Shield,
        T8Life,
        T8Boom,
        T8Plasma,
        T8Shield,
        T9Life,
        T9Boom,
        T9Plasma,
        T9Shield,
        T10Life,
        T10Boom,
        T10Plasma,
        T10Shield
    }

    /// <summary>
    /// Same names in the same order as rowIds, so position i holds the name of the member whose
    /// value is i.
    /// </summary>
    public string[] rowNames =
    {
	    "T1Life",
		"T1Boom",
		"T1Plasma",
		"T1Shield",
		"T2Life",
		"T2Boom",
		"T2Plasma",
		"T2Shield",
		"T3Life",
		"T3Boom",
		"T3Plasma",
		"T3Shield",
		"T4Life",
		"T4Boom",
		"T4Plasma",
		"T4Shield",
		"T5Life",
		"T5Boom",
		"T5Plasma",
		"T5Shield",
		"T6Life",
		"T6Boom",
		"T6Plasma",
		"T6Shield",
		"T7Life",
		"T7Boom",
		"T7Plasma",
		"T7Shield",
		"T8Life",
		"T8Boom",
		"T8Plasma",
		"T8Shield",
		"T9Life",
		"T9Boom",
		"T9Plasma",
		"T9Shield",
		"T10Life",
		"T10Boom",
		"T10Plasma",
		"T10Shield"
    };

	/// <summary>
	/// A plain list whose positions double as ids; any change to its order or length has to be
	/// matched in rowIds and rowNames.
	/// </summary>
	public List<TechDBRow> Rows = new List<TechDBRow>();

    /// <summary>
    /// Each call passes the id followed by nine language columns, in the order of the TechDBRow
    /// constructor parameters: English, Japanese, German, Spanish, Chinese, Italian, French,
    /// Korean, Portuguese. None may be null, since the row trims every column.
    /// </summary>
    private TechDB()
    {
		Rows.Add (new TechDBRow ("T1Life","Basic Life","ベーシックライフ","","","","","","기본생명",""));
		Rows.Add (new TechDBRow ("T1Boom","Basic Boom","ベーシックボム","","","","","","기본붐",""));
		Rows.Add (new TechDBRow ("T1Plasma","Basic Plasma","ベーシックプラズマ","","","","","","기본플라스마",""));
		Rows.Add (new TechDBRow ("T1Shield","Basic Shield","","","","","","","",""));
		Rows.Add (new TechDBRow ("T2Life","Better Life","ベターライフ","","","","","","기본생명",""));
		Rows.Add (new TechDBRow ("T2Boom","Better Boom","ベターボム","","","","","","기본붐",""));
		Rows.Add (new TechDBRow ("T2Plasma","Better Plasma","ベタープラズマ","","","","","","기본플라스마",""));
		Rows.Add (new TechDBRow ("T2Shield","Better Shield","","","","","","","",""));
		Rows.Add (new TechDBRow ("T3Life","Spiky Life","スパイキーライフ","","","","","","스파이키생명",""));
		Rows.Add (new TechDBRow ("T3Boom","Spiky Boom","スパイキーボム","","","","","","스파이키붐",""));
		Rows.Add (new TechDBRow ("T3Plasma","Spiky Plasma","スパイキープラズマ","","","","","","스파이키플라스마",""));
		Rows.Add (new TechDBRow ("T3Shield","Spiky Shield","","","","","","","",""));
		Rows.Add (new TechDBRow ("T4Life","Crystal Life","クリスタルライフ","","","","","","크리스탈생명",""));
		Rows.Add (new TechDBRow ("T4Boom","Crystal Boom","クリスタルボム","","","","","","크리스탈붐",""));
		Rows.Add (new TechDBRow ("T4Plasma","Crystal Plasma","クリスタルプラズマ","","","","","","크리스탈플라스마",""));
		Rows.Add (new TechDBRow ("T4Shield","Crystal Shield","UT T4Shield","","","","","","",""));
		// From T5Life on, the Korean column is empty, so a Korean lookup for these rows returns an
		// empty string rather than falling back to English.
		Rows.Add (new TechDBRow ("T5Life","Golden Life","UT T5Life","","","","","","",""));
		Rows.Add (new TechDBRow ("T5Boom","Golden Boom","UT T5Boom","","","","","","",""));
		Rows.Add (new TechDBRow ("T5Plasma","Golden Plasma","UT T5Plasma","","","","","","",""));
		Rows.Add (new TechDBRow ("T5Shield","Golden Shield","UT T5Shield","","","","","","",""));
		Rows.Add (new TechDBRow ("T6Life","Cyboid Life","UT T6Life","","","","","","",""));
		Rows.Add (new TechDBRow ("T6Boom","Cyboid Boom","UT T6Boom","","","","","","",""));
		Rows.Add (new TechDBRow ("T6Plasma","Cyboid Plasma","UT T6Plasma","","","","","","",""));
		Rows.Add (new TechDBRow ("T6Shield","Cyboid Shield","UT T6Shield","","","","","","",""));
		Rows.Add (new TechDBRow ("T7Life","Pixel Life","UT T7Life","","","","","","",""));
		Rows.Add (new TechDBRow ("T7Boom","Pixel Boom","UT T7Boom","","","","","","",""));
		Rows.Add (new TechDBRow ("T7Plasma","Pixel Plasma","UT T7Plasma","","","","","","",""));
		Rows.Add (new TechDBRow ("T7Shield","Pixel Shield","UT T7Shield","","","","","","",""));
		Rows.Add (new TechDBRow ("T8Life","Doomsday Life","UT T8Life","","","","","","",""));
		Rows.Add (new TechDBRow ("T8Boom","Doomsday Boom","UT T8Boom","","","","","","",""));
		Rows.Add (new TechDBRow ("T8Plasma","Doomsday Plasma","UT T8Plasma","","","","","","",""));
		Rows.Add (new TechDBRow ("T8Shield","Doomsday Shield","UT T8Shield","","","","","","",""));
		Rows.Add (new TechDBRow ("T9Life","Natural Life","UT T9Life","","","","","","",""));
		Rows.Add (new TechDBRow ("T9Boom","Firey Boom","UT T9Boom","","","","","","",""));
		Rows.Add (new TechDBRow ("T9Plasma","Icey Plasma","UT T9Plasma","","","","","","",""));
		Rows.Add (new TechDBRow ("T9Shield","Earthy Shield","UT T9Shield","","","","","","",""));
		Rows.Add (new TechDBRow ("T10Life","Potion Life","UT T10Life","","","","","","",""));
		Rows.Add (new TechDBRow ("T10Boom","Potion Boom","UT T10Boom","","","","","","",""));
		Rows.Add (new TechDBRow ("T10Plasma","Potion Plasma","UT T10Plasma","","","","","","",""));
		Rows.Add (new TechDBRow ("T10Shield","Potion Shield","UT T10Shield","","","","","","",""));
    }

    /// <summary>
    /// The first read runs NestedTechDB's static initializer, which calls the private constructor;
    /// the runtime does this once, so all callers share one table.
    /// </summary>
    public static TechDB Instance
    {
        get
        {
            return NestedTechDB.instance;
        }
    }

    /// <summary>
    /// Parses the case-sensitive member name, then indexes Rows: "T2Boom" gives value 5 and
    /// Rows[5], the Better Boom row. A misspelt, differently cased or null name throws an
    /// ArgumentException or a subclass, which is logged and leaves the result null.
    /// </summary>
    public IGoogle2uRow GetGenRow(string in_RowString)
    {
        IGoogle2uRow row = null;
        try
        {
			row = (TechDBRow)Rows[(int)System.Enum.Parse(typeof(rowIds), (in_RowString))];
        }
        catch (ArgumentException e)
        {
            Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
        }
        return row;
    }

	/// <summary>
	/// Uses the enum value as the index with no parsing, returning the row typed as the interface.
	/// </summary>
	public IGoogle2uRow GetGenRow(rowIds in_RowID)
    {
        IGoogle2uRow row = null;
        try
        {
            row = (TechDBRow)Rows[(int)in_RowID];
        }
        catch (KeyNotFoundException e)
        {
            Debug.LogError(in_RowID + " not found: " + e.Message);
        }
        return row;
    }
	/// <summary>
	/// Typed form of the id lookup, giving direct access to the TechDBRow language fields.
	/// </summary>
	public TechDBRow GetRow(rowIds in_RowID)
    {
        TechDBRow row = null;
        try
        {
            row = (TechDBRow)Rows[(int)in_RowID];
        }
        catch (KeyNotFoundException e)
        {
            Debug.LogError(in_RowID + " not found: " + e.Message);
        }
        return row;
    }
	/// <summary>
	/// Typed form of the name lookup; it shares the parsing, the logging and the null result on a
	/// bad name.
	/// </summary>
	public TechDBRow GetRow(string in_RowString)
    {
		TechDBRow row = null;
        try
        {
            row = (TechDBRow)Rows[(int)System.Enum.Parse(typeof(rowIds), (in_RowString))];
        }
        catch (ArgumentException e)
        {
            Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
        }
        return row;
    }

    /// <summary>
    /// Private holder that owns the single TechDB; its static field is built the first time
    /// Instance reads it.
    /// </summary>
    private class NestedTechDB
    {
        // Explicit static constructor to tell C# compiler
        // not to mark type as beforefieldinit
        static NestedTechDB() { }
        public NestedTechDB() { }

        internal static readonly TechDB instance = new TechDB();
    }
}
}
