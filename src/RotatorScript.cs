using UnityEngine;

/// <summary>
/// This class rotates object around.
/// Can rotate even with respect to it's mesh's origin center
/// NOTE: Custom mesh collider will not rotate correctly in this case
/// because it rotate around real object origin center and not mesh's one.
/// You can take collider off to see it.
/// </summary>
public class RotatorScript : MonoBehaviour {
	
	// Speed and Direction of rotation
	public float Speed=1;
	public Vector3 RotateVector = Vector3.up;
	
	// Use mesh center origin or real one
	public bool BoundsCenterMode;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Bounds center mode spins around the rendered mesh center, which can differ from the
		// transform origin the collider uses.
		if (BoundsCenterMode)
			transform.RotateAround(renderer.bounds.center,RotateVector,Speed*Time.deltaTime);
		else
			transform.RotateAround(transform.position,RotateVector,Speed*Time.deltaTime);
	}
}
