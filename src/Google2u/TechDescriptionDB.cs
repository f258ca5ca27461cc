/*
 * Holds a fixed table of four technology descriptions. The table is built once in the private
 * constructor and reached through the lazily created Instance singleton. Each row sits in Rows at
 * the index equal to its rowIds value, so the enum, rowNames and the order of the Rows.Add calls
 * must stay aligned. Lookups by enum cast straight to that index. Lookups by name parse the string
 * into the enum first, and when parsing fails they log an error and return null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u 
{
    public sealed class TechDescriptionDB : IGoogle2uDB
    {
		public enum rowIds
		{
		Null,
		Life,
		Boom,
		Plasma
		}
		public string[] rowNames = new string[]
		{
		"Null",
		"Life",
		"Boom",
		"Plasma"
		};
		public List<TechDescriptionDBRow>Rows = new List<TechDescriptionDBRow>();
		/// <summary>
		/// The constructor is private, so the only instance is the one NestedTechDescriptionDB
		/// creates. The Add order fixes each row's index: for example, Plasma is added fourth, so
		/// it lands at index 3, which equals (int)rowIds.Plasma.
		/// </summary>
		TechDescriptionDB()
		{
		Rows.Add(new TechDescriptionDBRow("Null", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty));
		Rows.Add(new TechDescriptionDBRow("Life", "Boosts healing power from LIFE blocks.", "ライフブロックの治癒力を強化。", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "생명블록의치유력을향상시킵니다.", string.Empty));
		Rows.Add(new TechDescriptionDBRow("Boom", "Boosts explosive power from BOOM blocks.", "ボムブロックの爆発力を強化。", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "붐블록의폭발력을향상시킵니다.", string.Empty));
		Rows.Add(new TechDescriptionDBRow("Plasma", "Boosts damage for projectiles spawned from breaking NEUTRAL blocks.", "ニュートラルブロックの破壊で生じるミサイルのダメージ力を強化。", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "일반블록파괴시생성되는투사체의피해량을향상시킵니다.", string.Empty));
		}
		private class NestedTechDescriptionDB
		{
			/// <summary>
			/// The empty static constructor keeps the nested type from being initialised early, so
			/// instance is built on the first read of Instance.
			/// </summary>
			static NestedTechDescriptionDB()
			{}
			internal static readonly TechDescriptionDB instance = new TechDescriptionDB();
		}
		public static TechDescriptionDB Instance
		{
			get { return NestedTechDescriptionDB.instance; }
		}
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow retRow = null;
			try
			{
				retRow = Rows[((int)System.Enum.Parse(typeof(rowIds), in_RowString))];
			}
			catch (ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return retRow;
		}
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow retRow = null;
			try
			{
				retRow = Rows[((int)in_RowID)];
			}
			catch (KeyNotFoundException ex)
			{
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			return retRow;
		}
		public TechDescriptionDBRow GetRow(rowIds in_RowID)
		{
			TechDescriptionDBRow retRow = null;
			try
			{
				retRow = Rows[((int)in_RowID)];
			}
			catch (KeyNotFoundException ex)
			{
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			return retRow;
		}
		public TechDescriptionDBRow GetRow(string in_RowString)
		{
			TechDescriptionDBRow retRow = null;
			try
			{
				retRow = Rows[((int)System.Enum.Parse(typeof(rowIds), in_RowString))];
			}
			catch (ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return retRow;
		}
	}
}
