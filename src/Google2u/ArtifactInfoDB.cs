/*
 * Keeps a fixed table of artifact text rows, built once in a private constructor and exposed
 * through a lazily created singleton. Each rowIds value is also the row's index in Rows, so enum
 * lookups index the list directly. Name lookups first convert the name with Enum.Parse, and a name
 * lookup that fails is logged through Debug.LogError and gives null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u
{
    public sealed class ArtifactInfoDB : IGoogle2uDB
    {
        /// <summary>
        /// Values must equal each row's position in Rows, since lookups cast them straight to a
        /// list index.
        /// </summary>
        public enum rowIds
        {
			Null	=	0,
			Potato	=	1,
			IPM	=	2,
			SbammuzStar	=	3,
			OnzeOrb	=	4,
			StemoPodBank	=	5,
			MajoraJunoShield	=	6,
			DezaRuu	=	7,
			Crishinirite	=	8,
			BambLostTeddy	=	9,
        }
        /// <summary>
        /// Entry i names the rowIds member whose value is i, e.g. rowNames[3] is "SbammuzStar".
        /// </summary>
        public string[] rowNames = 
        {
			"Null",
			"Potato",
			"IPM",
			"SbammuzStar",
			"OnzeOrb",
			"StemoPodBank",
			"MajoraJunoShield",
			"DezaRuu",
			"Crishinirite",
			"BambLostTeddy",
      	};
        public List<ArtifactInfoDBRow> Rows = new List<ArtifactInfoDBRow>();
        private ArtifactInfoDB()
        {
            // Blank placeholder at index 0 so that Potato lands at index 1, matching its enum
            // value.
            Rows.Add(new ArtifactInfoDBRow("Null","","","","","","","","",""));
            // Descriptions carry a {0} composite-format slot for a numeric value, and untranslated
            // columns are empty strings.
            Rows.Add(new ArtifactInfoDBRow("Potato","The last potato from Earth. Said to be the origins of all carbon-based life. Grants +{0}% Max HP.", "地球産の最後のジャガイモ。すべての炭素系生物の起源と言われている。最大HPを+{0}%アップする。", "", "", "", "", "", "지구의 마지막 감자입니다. 탄소 기반 생명의 근원으로 알려져 있습니다. 최대 HP의 +{0}%를 줍니다.", ""));
            Rows.Add(new ArtifactInfoDBRow("IPM","A transdimensional relic. {0}% chance to inflict a random debuff when breaking a BOOM BLOCK.", "次元を超える遺物。ボムブロックを破壊すると{0}%の確率でランダムにデバフをもたらす。", "", "", "", "", "", "초차원적 유물. {0}% 확률로 붐 블록을 부수는 무작위 디버프를 가합니다.", ""));
            Rows.Add(new ArtifactInfoDBRow("SbammuzStar","A rare crystallized star essence. {0}% chance to spawn double plasma shots from breaking blocks.", "レアなクリスタル化した星のエッセンス。ブロックを破壊すると{0}%の確率でダブルプラズマショットを生じる。", "", "", "", "", "", "희귀한 수정체 별 정수입니다. {0}% 확률로 블록을 부수면 더블 플라스마 공격을 사용합니다.", ""));
            Rows.Add(new ArtifactInfoDBRow("OnzeOrb","A celestial eyeball. {0}% chance to stun enemies when breaking a BOOM BLOCK.", "", "", "", "", "", "", "", ""));
            Rows.Add(new ArtifactInfoDBRow("StemoPodBank","A curious gizmo created by the enigmatic Mr.Stemo. Gain extra {0}% coins from all chests.", "謎めいたミスター・ステモが作った好奇心旺盛なギズモ。すべての箱から獲得するコインが{0}%増量。", "", "", "", "", "", "불가사의한 스테모 씨가 만든호기심많은 기즈모입니다. 모든 보물 상자로부터 {0}% 의추가 동전을 얻습니다.", ""));
            Rows.Add(new ArtifactInfoDBRow("MajoraJunoShield","A shield forged by a legendary star viking. Gain a shield with {0} defense every wave.", "", "", "", "", "", "", "", ""));
            Rows.Add(new ArtifactInfoDBRow("DezaRuu","???", "", "", "", "", "", "", "", ""));
            Rows.Add(new ArtifactInfoDBRow("Crishinirite","A one of a kind rock forged from the heart of dying galaxies. Team gains +{0} acid attack power.", "", "", "", "", "", "", "", ""));
            Rows.Add(new ArtifactInfoDBRow("BambLostTeddy","BambLostTeddy", "", "", "", "", "", "", "", ""));
        }
        public static ArtifactInfoDB Instance
        {
        	get
        	{
            	return NestedArtifactInfoDB.instance;
        	}
        }
        
        /// <summary>
        /// The explicit static constructor stops the type being marked beforefieldinit, so instance
        /// is built on the first Instance read, and the runtime runs that initializer once.
        /// </summary>
        class NestedArtifactInfoDB
        {
            static NestedArtifactInfoDB(){}
            internal static readonly ArtifactInfoDB instance = new ArtifactInfoDB();
        }
        
        /// <summary>
        /// Enum.Parse is case-sensitive and accepts digits: "Potato" and "1" both reach index 1,
        /// while "potato" does not. Null, unknown names and numbers past 9 such as "12" end in
        /// ArgumentException or a subclass of it, which is logged before null is returned.
        /// </summary>
        public IGoogle2uRow GetGenRow(string in_RowString)
        {
            IGoogle2uRow r = null;
            try
            {
                r = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch(ArgumentException)
            {
                UnityEngine.Debug.LogError(in_RowString+" is not a member of the rowIds enumeration.");
            }
            return r;
        }
        
        /// <summary>
        /// No parsing step here: the enum value is used as the list index as it stands.
        /// </summary>
        public IGoogle2uRow GetGenRow(rowIds in_RowID)
        {
            IGoogle2uRow r = null;
            try
            {
                r = Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException e)
            {
                UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return r;
        }
        
        /// <summary>
        /// Typed twin of GetGenRow(rowIds), so callers get an ArtifactInfoDBRow without a cast.
        /// </summary>
        public ArtifactInfoDBRow GetRow(rowIds in_RowID)
        {
            ArtifactInfoDBRow r = null;
            try
            {
                r = Rows[(int)in_RowID];
            }
            catch(KeyNotFoundException e)
            {
                UnityEngine.Debug.LogError(in_RowID+" not found: "+e.Message);
            }
            return r;
        }
        
        /// <summary>
        /// Typed twin of GetGenRow(string), with the same parse rules and the same null result on
        /// failure.
        /// </summary>
        public ArtifactInfoDBRow GetRow(string in_RowString)
        {
            ArtifactInfoDBRow r = null;
            try
            {
                r = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch(ArgumentException)
            {
                UnityEngine.Debug.LogError(in_RowString+" is not a member of the rowIds enumeration.");
            }
            return r;
        }
        
    }
}
