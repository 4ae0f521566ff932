using UnityEngine;

/// <summary>
/// This script is deprecated.
/// It virbates objects near point for some reason.
/// </summary>
public class RotateAroundScript : MonoBehaviour {
	
	public Transform RotatePoint;
	public float Speed=1;
	public Vector3 RotateVector = Vector3.up;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Orbits RotatePoint around RotateVector at Speed degrees per second.
		transform.RotateAround(RotatePoint.position,RotateVector,Speed*Time.deltaTime);
	}
}
