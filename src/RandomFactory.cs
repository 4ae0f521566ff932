using UnityEngine;

/// <summary>
/// This class selects random item from a list.
/// </summary>
public class RandomFactory  {
	
	public GameObject[] Objects;
	
	public GameObject Get(int i)
	{
		if (i>=0 && i<Objects.Length)
		{
			return Objects[i];
		}
		else
		{
			return null;
		}
	}
	
	public GameObject GetRandom()
	{
		// The index is always in range here, but an empty array yields null from Get.
		return Get(Random.Range(0,Objects.Length));
	}
	
}
