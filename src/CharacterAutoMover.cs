using UnityEngine;

/// <summary>
/// This class moves character automaticaly.
/// Is used for pretty logo in MainMenu
/// </summary>
public class CharacterAutoMover : MonoBehaviour {
	
	public CharacterScript Character;
	
	private bool right = true;
	private float distance; // distance - distance between now and prev
	public float DistanceToChange;
	private Vector3 prevPosition;

	// Use this for initialization
	void Start () {
		prevPosition = Character.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Direction flips once the travelled path exceeds DistanceToChange; the counter is reset
		// and not summed on that frame.
		if (distance > DistanceToChange)
		{
			right = !right;
			distance = 0;
		}
		else
		{
			// Adds the actual distance moved, so a blocked character keeps walking the same way
			// until it moves far enough.
			distance += Vector3.Distance(prevPosition,Character.transform.position);
			prevPosition = Character.transform.position;
		}
		
		if (right)
		{
			Character.MoveRight();
		}
		else
		{
			Character.MoveLeft();
		}
	}
}
