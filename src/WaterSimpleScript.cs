/*
 * Scrolls this object's material texture by offestValue on every fixed update.
 */
using UnityEngine;

public class WaterSimpleScript : MonoBehaviour {
	
	private Renderer rend;
	public Vector2 offestValue;

	// Use this for initialization
	void Start () {
		rend = renderer;
	}
	
	/// <summary>
	/// Fixed steps keep the scroll rate independent of frame rate.
	/// </summary>
	void FixedUpdate () {
		
		rend.material.mainTextureOffset += offestValue;
		
	}
}
