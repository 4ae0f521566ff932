using UnityEngine;

/// <summary>
/// Base class of the interface screens.
/// Takes the full screen area when the screen starts
/// and lets the child lay out its controls in Init
/// </summary>
public abstract class ParentInterface : MonoBehaviour {
	
	// Area the screen is drawn in, from Interface
	protected Rect fullScreen;
	
	/// <summary>
	/// Setup positions and sizes of the screen's controls
	/// </summary>
	public abstract void Init();
	
	// Use this for initialization
	void Start () {
		fullScreen = Interface.FullScreen;
		Init();
	}
	
	/// <summary>
	/// Draws a button that answers while it is held
	/// </summary>
	protected bool RepeatButton(Rect rect, Texture2D texture)
	{
		return Interface.RepeatButton(rect, texture);
	}
}
