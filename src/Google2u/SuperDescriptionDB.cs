/*
 * Holds a fixed, in-memory table of localized descriptions for each Super ability, built once as a
 * lazily created singleton. The private constructor fills Rows in exactly the order of the rowIds
 * enum. Every lookup turns an id, or its name, into that enum's integer value and uses it as the
 * list index. Callers reach the table only through Instance, then call GetRow for a typed row or
 * GetGenRow for the IGoogle2uRow interface. A name that fails to parse is logged and yields null.
 */
namespace Google2u
{
using System;
using System.Collections.Generic;
using UnityEngine;

public sealed class SuperDescriptionDB : IGoogle2uDB
{
    /// <summary>
    /// Each member's integer value (Null = 0 through NegatronBomb = 25) is the position of its row
    /// in Rows, so members must stay in the same order as the Add calls in the constructor.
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
    /// Mirrors the enum member names in the same order, so rowNames[(int)id] is the name of id; it
    /// has to be kept in step whenever members are added or reordered.
    /// </summary>
    public string[] rowNames =
    {
	    "Null",
		"BigShot",
		"Reserved",
		"RocketSwarm",
		"StasisField",
		"Heal",
		"Decay",
		"Panic",
		"Hack",
		"AcidBlast",
		"Shockwave",
		"Firestorm",
		"Blizzard",
		"HighNoon",
		"Hack1337",
		"FullHeal",
		"ExtraShot",
		"SuperTeam",
		"Shield",
		"GemCap",
		"ClearBlocks",
		"TimeBreak",
		"Chaos",
		"Pandemic",
		"Scanner",
		"NegatronBomb"
    };

	/// <summary>
	/// Indexed by position rather than by key; inserting, removing or reordering entries shifts
	/// every later row onto the wrong enum value.
	/// </summary>
	public List<SuperDescriptionDBRow> Rows = new List<SuperDescriptionDBRow>();

    /// <summary>
    /// Private so the only instance is the one created by the nested holder class. The first
    /// argument of each row repeats its enum name. The \\n inside the texts is an escaped
    /// backslash, so the stored string holds a backslash followed by n, not a line break.
    /// </summary>
    private SuperDescriptionDB()
    {
		// Row 0 belongs to rowIds.Null; leaving it out would shift every ability down one slot and
		// return the wrong description for each id.
		Rows.Add (new SuperDescriptionDBRow ("Null","NULL","なし","NULL","NULL","NULL","NULL","NULL","없음","NULL"));
		// The {0} marker is stored literally, and nothing in this class substitutes a value for
		// it.
		Rows.Add (new SuperDescriptionDBRow ("BigShot","Deal {0} damage to a targeted/random enemy","ターゲット、またはランダム\\nな敵にダメージ{0}を与える","","","","","","지정/무작위적에게{0}의피해를\\n입힙니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("Reserved","Reserved","","","","","","","",""));
		Rows.Add (new SuperDescriptionDBRow ("RocketSwarm","Fire 10 shots, {0} damage each, at a targeted enemy/random enemies","ターゲット、またはランダム\\nな敵にダメージ{0}を与える\\nショットを10回発射する","","","","","","지정한적/무작위적에게10방을\\n쏴서각각{0}의피해를입힙니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("StasisField","Deal {0} damage to a targeted/random enemy, stunning them","ターゲット、またはランダム\\nな敵にダメージ{0}を与え、\\n気絶させる","","","","","","지정/무작위적에게{0}의피해를\\n입히고기절시킵니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("Heal","Heal the entire team for {0} HP ","チームの全員を{0}HPで治癒\\nする","","","","","","팀 전체를{0} HP 회복시킵니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("Decay","Cause 20% HP damage to a targeted/random enemy every turn","ターゲット、またはランダム\\nな敵に、毎回HPの20%\\nのダメージを与える","","","","","","매 턴마다지정/무작위적에게20%\\n의HP피해를유발합니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("Panic","Cause a targeted/random enemy to panic","ターゲット、またはランダム\\nな敵を混乱させる","","","","","","지정/무작위적을혼란에빠뜨립니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("Hack","Disable a targeted/random enemy's Super, or uses a targeted block","ターゲット、またはランダム\\nな敵のスーパーを無効化するか","","","","","","지정/무작위적의슈퍼를무력화하\\n거나, 지정한방어를사용합니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("AcidBlast","Deal {0} acid damage to all enemies","敵全員に酸ダメージ{0}を\\n与える","","","","","","모든적에게{0}의산성피해를입힙\\n니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("Shockwave","Deal {0} shock damage to all enemies","敵全員に電気ダメージ{0}を\\n与える","","","","","","모든적에게{0}의충격피해를입힙\\n니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("Firestorm","Deal {0} burn damage to all enemies","敵全員に燃焼ダメージ{0}を\\n与える","","","","","","모든적에게{0}의화상피해를입힙\\n니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("Blizzard","Deal {0} cryo damage to all enemies","敵全員に氷結ダメージ{0}を\\n与える","","","","","","모든적에게{0}의냉기피해를입힙\\n니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("HighNoon","Fire 7 shots randomly, dealing {0} damage with every shot","ランダムに7回射撃し、\\n毎回ダメージ{0}を与える","","","","","","무작위로 7방을 발사해각각{0}의\\n피해를입힙니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("Hack1337","Deal {0} damage to all enemies and disable their Supers","敵全員にダメージ{0}を\\n与え、スーパーを無効化する","","","","","","모든적에게{0}의피해를입히고\\n슈퍼를무력화합니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("FullHeal","Heal the entire team to full","チームの全員を完全に治癒\\nする","","","","","","팀 전체를완전히치유합니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("ExtraShot","Adds an extra shot for the entire team","チームの全員に追加ショッ\\nトを加える","","","","","","팀 전체에추가공격을추가합니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("SuperTeam","Gives the entire team full Super Charge","チームの全員にフル・ \\nスーパーチャージを与える","","","","","","팀 전체에슈퍼차지를줍니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("Shield","Gives the entire team a Shield (doesn\'t stack)","チームの全員にシールドを\\n与える（積み重ね不可能）","","","","","","팀 전체에실드를줍니다. \\n(중복 불가)",""));
		Rows.Add (new SuperDescriptionDBRow ("GemCap","Increase Shifty Coin cap","シフティコインの上限を上\\nげる","","","","","","시프티동전제한을늘립니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("ClearBlocks","Clear all blocks in the level","そのレベルのブロックを全\\nて除去する","","","","","","레벨내 모든 블록을제거합니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("TimeBreak","Stun all enemies","敵全員を気絶させる","","","","","","모든적을기절시킵니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("Chaos","Cause Panic in all enemies","敵全員を混乱させる","","","","","","모든적의혼란을유발합니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("Pandemic","Apply Decay to all enemies","敵全員に毒を盛る","","","","","","모든적에게부식을적용합니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("Scanner","Deal {0} damage to an enemy and reduce their elemental resistance","敵全員にダメージ{0}を与え、\\n エレメント耐性を削減する","","","","","","적 한명에게{0}의피해를입히고\\n정령저항을줄입니다.",""));
		Rows.Add (new SuperDescriptionDBRow ("NegatronBomb","Destroys all blocks and damage all enemies","すべてのブロックを破壊し、\\n敵全員にダメージを与える","","","","","","모든블록을파괴하고 모든 적에게\\n피해를줍니다.",""));
    }

    /// <summary>
    /// The first read touches NestedSuperDescriptionDB, which runs its static initializer and
    /// builds the table; the runtime runs that initializer once, so later reads return the same
    /// object.
    /// </summary>
    public static SuperDescriptionDB Instance
    {
        get
        {
            return NestedSuperDescriptionDB.instance;
        }
    }

    /// <summary>
    /// Parses the name with Enum.Parse, which is case-sensitive here, then indexes Rows. For
    /// example, "Heal" parses to rowIds.Heal = 5 and returns Rows[5], the sixth row added. An
    /// unknown or null name, or a numeric string beyond the list, raises an ArgumentException or
    /// one of its subclasses, which is logged and becomes a null return.
    /// </summary>
    public IGoogle2uRow GetGenRow(string in_RowString)
    {
        IGoogle2uRow row = null;
        try
        {
			row = (SuperDescriptionDBRow)Rows[(int)System.Enum.Parse(typeof(rowIds), (in_RowString))];
        }
        catch (ArgumentException e)
        {
            Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
        }
        return row;
    }

	/// <summary>
	/// Skips parsing and uses the enum value directly as the list index, returning the same row as
	/// GetRow(rowIds) but typed as the interface.
	/// </summary>
	public IGoogle2uRow GetGenRow(rowIds in_RowID)
    {
        IGoogle2uRow row = null;
        try
        {
            row = (SuperDescriptionDBRow)Rows[(int)in_RowID];
        }
        catch (KeyNotFoundException e)
        {
            Debug.LogError(in_RowID + " not found: " + e.Message);
        }
        return row;
    }
	/// <summary>
	/// Typed counterpart of GetGenRow(rowIds): the same index lookup, but the caller gets
	/// SuperDescriptionDBRow members without a cast.
	/// </summary>
	public SuperDescriptionDBRow GetRow(rowIds in_RowID)
    {
        SuperDescriptionDBRow row = null;
        try
        {
            row = (SuperDescriptionDBRow)Rows[(int)in_RowID];
        }
        catch (KeyNotFoundException e)
        {
            Debug.LogError(in_RowID + " not found: " + e.Message);
        }
        return row;
    }
	/// <summary>
	/// Same parse-then-index path as GetGenRow(string), including the null return after a logged
	/// ArgumentException, but typed as SuperDescriptionDBRow.
	/// </summary>
	public SuperDescriptionDBRow GetRow(string in_RowString)
    {
		SuperDescriptionDBRow row = null;
        try
        {
            row = (SuperDescriptionDBRow)Rows[(int)System.Enum.Parse(typeof(rowIds), (in_RowString))];
        }
        catch (ArgumentException e)
        {
            Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
        }
        return row;
    }

    /// <summary>
    /// Holds the single instance; because this class is private, outside code can reach the table
    /// only through Instance.
    /// </summary>
    private class NestedSuperDescriptionDB
    {
        // Explicit static constructor to tell C# compiler
        // not to mark type as beforefieldinit
        static NestedSuperDescriptionDB() { }
        public NestedSuperDescriptionDB() { }

        /// <summary>
        /// Created when NestedSuperDescriptionDB is first used, which the explicit static
        /// constructor ties to the first read of Instance.
        /// </summary>
        internal static readonly SuperDescriptionDB instance = new SuperDescriptionDB();
    }
}
}
