using UnityEngine;

public class WaterSimple : MonoBehaviour {
	
	private Renderer rend;
	public Vector2 offestValue;

	// Use this for initialization
	void Start () {
		rend = renderer;
	}
	
	// FixedUpdate is called once per fixed frame
	void FixedUpdate () {
		
		// Offset grows each fixed step, scrolling the texture at a rate tied to the physics step.
		rend.material.mainTextureOffset += offestValue;
		
	}
}
