using UnityEngine;

/// <summary>
/// This class loads level by given number
/// </summary>
public class LevelLoader  {
	
	/// <summary>
	/// Level index i maps to scene i+1.
	/// </summary>
	public static void LoadLevel(int i)
	{
		
		//If licensed for ingame resource loading
		// use it to avoid memory leak
		if (Application.HasProLicense())
		{
			Application.LoadLevelAsync(i+1);
		}
		else
		{
			Application.LoadLevel(i+1);
		}
	}
}
