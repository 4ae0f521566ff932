/*
 * Picks a random element from an array or sequence using Unity's random generator.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
 
public static class RandomExtensions
{
	public static T Rnd<T>(this T[] items)
	{
		// Integer Range excludes its upper bound, so the index runs from 0 to Length-1.
		return items[UnityEngine.Random.Range(0, items.Length)];
	}
	 
	public static T Rnd<T>(this IEnumerable<T> items)
	{
		List<T> itemsList = items.ToList();
		return itemsList[UnityEngine.Random.Range(0, items.Count())];
	}
}
