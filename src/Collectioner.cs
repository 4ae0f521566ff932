using UnityEngine;

/// <summary>
/// This class counts collected items and
/// changes UserInterface's mode when character wins
/// </summary>
public class Collectioner : MonoBehaviour {
	
	public GameObject Explosion;
	public string ObjectTag;
	
	public bool ShowInfo;
	
	
	public int TotalCount;
	public int CurrentCount;
	
	// Count amount of collectible objects
	void Start() {
		// Counts tagged objects once at start; items added later are not counted.
		TotalCount = GameObject.FindGameObjectsWithTag(ObjectTag).Length;
	}
	
	// Show number of collected flowers on LevelScreen
	void Update() {
		if (ShowInfo)
			UserInterface.Instance.LeftUpText = CurrentCount+"/"+TotalCount;
		
		// Sets Win once; with zero tagged objects the level is won on the first frame.
		if (CurrentCount>=TotalCount && UserInterface.Instance.Mode!=InterfaceMode.Win)
		{
			UserInterface.Instance.Mode = InterfaceMode.Win;
		}
	}
	
	// If collected gameObject is flower - destroy it and increase counter
	void OnCollisionEnter(Collision other)
	{
		// The collected object is destroyed, so each item counts only once.
		if (other.gameObject.tag==ObjectTag)
		{
			if (Explosion != null)
				Instantiate(Explosion,other.transform.position, other.transform.rotation);
			
			CurrentCount++;
			Destroy(other.gameObject);
		}
	}
	
}
