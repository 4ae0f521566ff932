using UnityEngine;

/// <summary>
/// CameraLink reacts against target position shifting
/// Such thing like penalt for target movement
/// </summary>
public class CameraLink : MonoBehaviour {
	
	public Transform Target;
	private Vector3 trackedTargetPosition;
	private Vector3 targetShift;
	
	public bool LockZ;
	
	// Use this for initialization
	void Start () {
		// Starts as the target's position, then tracks it, so each frame only the target's
		// movement since the last frame is applied.
		trackedTargetPosition = Target.position;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Target's movement since the last frame: e.g. target x 5 and tracked x 3 give a 2 unit
		// shift of the camera.
		targetShift = new Vector3 (Target.transform.position.x - trackedTargetPosition.x ,
		                           Target.transform.position.y - trackedTargetPosition.y,
		                           0);
		
		if (!LockZ)
		{
			targetShift += new Vector3(0,0,Target.transform.position.z - trackedTargetPosition.z);
		}

		transform.position = transform.position + targetShift;
	
		// Keeps trackedTargetPosition equal to the target position (its z stays put under LockZ) so
		// the next frame's offset is relative.
		trackedTargetPosition = trackedTargetPosition + targetShift;
	}
}
