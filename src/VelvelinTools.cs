/*
 * Static helpers for recursive layer assignment, linear range remapping, list resizing and
 * in-place shuffling.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class VelvelinTools
{
	public static void SetLayerRecursively(GameObject obj, int layer)
	{
		if (obj == null)
		{
			return;
		}

		obj.layer = layer;

		foreach (Transform child in obj.transform)
		{
			SetLayerRecursively(child.gameObject, layer);
		}
	}

	public static float Remap(this float value, float from1, float to1, float from2, float to2)
	{
		// Maps the value linearly: 5 in 0..10 becomes 50 in 0..100. Values outside from1..to1
		// extrapolate, and equal from1 and to1 divide by zero.
		return (value - from1) / (to1 - from1) * (to2 - from2) + from2;
	}

	public static void ResizeList<T>(List<T> list, int size)
	{
		if (size > list.Count)
		{
			while (size - list.Count > 0)
			{
				list.Add(default(T));
			}
		}
		else if (size < list.Count)
		{
			while (list.Count - size > 0)
			{
				list.RemoveAt(list.Count - 1);
			}
		}
	}

	private static System.Random rng = new System.Random();

	/// <summary>
	/// A Fisher-Yates shuffle using the shared rng; each pass swaps position n with a random index
	/// from 0 to n.
	/// </summary>
	public static void Shuffle<T>(this IList<T> list)
	{
		int n = list.Count;
		while (n > 1)
		{
			n--;
			int k = rng.Next(n + 1);
			T value = list[k];
			list[k] = list[n];
			list[n] = value;
		}
	}
}
