using UnityEngine;

/// <summary>
/// This class destroys gameobject attached to it after
/// specified amount of time
/// </summary>
public class LifetimeDestroyer : MonoBehaviour {
	
	public float LifeTime;
	private float timer;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Destroys once the elapsed time exceeds LifeTime; the timer stops counting once it does.
		if (timer>LifeTime)
		{
			Destroy(gameObject);
		}
		else
		{
			timer+=Time.deltaTime;
		}
	}
}
