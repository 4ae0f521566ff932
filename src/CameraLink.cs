using UnityEngine;

/// <summary>
/// LinkedCamera reacts against target position shifting
/// Such thing like penalt for target movement
/// </summary>
public class CameraLink : MonoBehaviour {
	
	public Transform Target;
	private Vector3 difference;
	private Vector3 local;
	
	public bool LockZ;
	
	// Use this for initialization
	void Start () {
		// Starts as the target's position, then tracks it, so each frame only the target's
		// movement since the last frame is applied.
		difference = new Vector3(Target.position.x, Target.position.y, Target.position.z);
	}
	
	// Update is called once per frame
	void Update () {
		
		// Target's movement since the last frame: e.g. target x 5 and tracked x 3 give a 2 unit
		// shift of the camera.
		local = new Vector3 (Target.transform.position.x - difference.x ,
		                           Target.transform.position.y - difference.y,
		                           0);
		
		if (!LockZ)
		{
			local += new Vector3(0,0,Target.transform.position.z - difference.z);
		}

		transform.position = transform.position + local;
	
		// Keeps difference equal to the target position so the next frame's offset is relative.
		difference = difference + local;
	}
}
