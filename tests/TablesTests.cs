/*
 * Checks the generated spreadsheet tables. Rows are looked up by enum id or by name, and each row
 * gives text per language by column name or by index. The reflection test walks every IGoogle2uDB
 * class in the assembly that holds UIDB, so a new table is covered without edits. A table that
 * lacks the Instance property, the nested rowIds enum, or the GetRow and GetStringData methods the
 * test looks up makes that test fail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Google2u;
using UnityEngine;
using Xunit;

public class TablesTests : SceneTest
{
	[Fact]
	public void RowsAreFoundByIdAndByNameAndGiveEachLanguage()
	{
		UIDBRow byId = UIDB.Instance.GetRow(UIDB.rowIds.Level);
		Assert.Same(byId, UIDB.Instance.GetRow("Level"));
		Assert.Same(byId, UIDB.Instance.GetGenRow("Level"));
		// Index 0 is the English column and 8 is Portuguese, matching the Languages order below.
		Assert.Equal("Level", byId[0]);
		Assert.Equal("Stufe", byId.GetStringData("German"));
		Assert.Equal("Nível", byId.GetStringDataByIndex(8));
		// An unknown language gives an empty string rather than null or an error.
		Assert.Equal("", byId.GetStringData("Klingon"));
		ArtifactInfoDBRow potato = ArtifactInfoDB.Instance.GetRow("Potato");
		// The text holds a format placeholder that string.Format fills.
		Assert.EndsWith("Grants +15% Max HP.", string.Format(potato.GetStringData("English"), 15));
		Assert.Equal(9, potato.Length);
		Assert.Equal("スーパーパワーを3回使用する", string.Format(DailyTaskDB.Instance.GetRow(DailyTaskDB.rowIds.UseSuper).GetStringData("Japanese"), 3));
		MissionDBRow preydator = MissionDB.Instance.GetRow(MissionDB.rowIds.Preydator);
		Assert.Equal(new[] { "プレイデーター", "포식자" }, new[] { preydator.GetStringData("Japanese"), preydator.GetStringData("Korean") });
	}

	[Fact]
	public void AnUnknownNameGivesNullAndLogsAnError()
	{
		List<string> errors = new List<string>();
		// Only error-level logs are collected. The handler is removed in finally so it never
		// outlives this test.
		Application.LogCallback log = (text, stack, type) => { if (type == LogType.Error) errors.Add(text); };
		Application.logMessageReceived += log;
		try
		{
			Assert.Null(PromptsDB.Instance.GetRow("NoSuchRow"));
			Assert.Null(ArtifactInfoDB.Instance.GetGenRow("NoSuchRow"));
		}
		finally
		{
			Application.logMessageReceived -= log;
		}
		// Each of the two misses logs one error that names the row.
		Assert.Equal(2, errors.Count(e => e.Contains("NoSuchRow")));
	}

	/// <summary>
	/// Position i here must be column index i in every row of every table.
	/// </summary>
	static readonly string[] Languages = { "English", "Japanese", "German", "Spanish", "Chinese", "Italian", "French", "Korean", "Portuguese" };

	/// <summary>Every table: each row name finds the row its id gives, and each language column
	/// reads the same by index and by name.</summary>
	[Fact]
	public void EveryTableAgreesByIdNameAndColumn()
	{
		foreach (Type db in typeof(UIDB).Assembly.GetTypes().Where(t => typeof(IGoogle2uDB).IsAssignableFrom(t) && !t.IsInterface))
		{
			object table = db.GetProperty("Instance").GetValue(null);
			Type ids = db.GetNestedType("rowIds");
			MethodInfo byName = db.GetMethod("GetRow", new[] { typeof(string) });
			MethodInfo byId = db.GetMethod("GetRow", new[] { ids });
			foreach (object id in Enum.GetValues(ids))
			{
				object row = byId.Invoke(table, new[] { id });
				// ReferenceEquals requires the name lookup to give the same row object, not an
				// equal copy.
				Assert.True(ReferenceEquals(row, byName.Invoke(table, new object[] { id.ToString() })), db.Name + "." + id);
				MethodInfo column = row.GetType().GetMethod("GetStringData");
				MethodInfo index = row.GetType().GetMethod("GetStringDataByIndex");
				for (int i = 0; i < Languages.Length; i++)
					Assert.True(column.Invoke(row, new object[] { Languages[i] }).Equals(index.Invoke(row, new object[] { i })), db.Name + "." + id + " " + Languages[i]);
			}
		}
	}
}
