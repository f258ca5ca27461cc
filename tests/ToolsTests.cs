/*
 * Checks the small helper methods: Remap between ranges, list resizing and shuffling, and setting
 * a layer down a Menu scene hierarchy.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ToolsTests : SceneTest
{
	[Fact]
	public void RemapMapsBetweenRanges()
	{
		Assert.Equal(50f, 5f.Remap(0f, 10f, 0f, 100f));
		// 3 is halfway from 1 to 5, so it maps halfway from 0 to -2, which shows a falling target
		// range works.
		Assert.Equal(-1f, 3f.Remap(1f, 5f, 0f, -2f));
	}

	[Fact]
	public void ResizeListPadsWithDefaultsOrTrimsFromTheEnd()
	{
		List<string> list = new List<string> { "a", "b", "c" };
		VelvelinTools.ResizeList(list, 5);
		Assert.Equal(new[] { "a", "b", "c", null, null }, list);
		VelvelinTools.ResizeList(list, 2);
		Assert.Equal(new[] { "a", "b" }, list);
	}

	[Fact]
	public void ShuffleGivesAPermutation()
	{
		List<int> list = Enumerable.Range(0, 50).ToList();
		list.Shuffle();
		Assert.Equal(Enumerable.Range(0, 50), list.OrderBy(i => i));
		// A list left fully in order counts as no shuffle. The chance of that is one in 50
		// factorial.
		Assert.NotEqual(Enumerable.Range(0, 50), list);
	}

	[Fact]
	public void SetLayerRecursivelyReachesEveryDescendant()
	{
		SceneManager.LoadScene("Menu");
		GameObject canvas = Object.FindObjectOfType<CanvasFitter>().transform.parent.gameObject;
		VelvelinTools.SetLayerRecursively(canvas, 5);
		Assert.Equal(5, canvas.layer);
		foreach (Transform child in canvas.transform)
			Assert.Equal(5, child.gameObject.layer);
		// A null object must return without throwing.
		VelvelinTools.SetLayerRecursively(null, 5);
	}
}
