using UnityEngine;

/// <summary>
/// Level's interface screen.
/// Shows info text in the upper left corner and the win message
/// </summary>
public class UserInterface : ParentInterface {
	
	/// <summary>
	/// The screen in the scene
	/// </summary>
	public static UserInterface Instance;
	
	public string LeftUpText = string.Empty;
	public InterfaceMode Mode;
	
	public override void Init ()
	{
		Instance = this;
	}
	
	void OnGUI()
	{
		Interface.ShadowLabel(fullScreen, LeftUpText, TextAnchor.UpperLeft);
		
		if (Mode == InterfaceMode.Win)
			Interface.ShadowLabel(fullScreen, "You win!");
	}
}
