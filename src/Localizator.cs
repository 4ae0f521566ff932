using UnityEngine;

/// <summary>
/// This class keeps the language the game is shown in
/// </summary>
public static class Localizator {
	
	// The system's language
	public static SystemLanguage defaultLanguage = Application.systemLanguage;
}
