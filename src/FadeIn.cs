using UnityEngine;

/// <summary>
/// This class is depricated and it is not longer used
/// </summary>
public class FadeIn : MonoBehaviour {
	
	private Texture2D black;

	// Use this for initialization
	void Start () {
		black = new Texture2D(1,1);
		// A 1x1 texture stretched over the whole screen gives a solid overlay.
		black.SetPixels(new Color[]{Color.black});
		black.Apply();
	}
	
	void OnGUI()
	{
		if (Time.timeSinceLevelLoad<3)
		{
			GUI.DrawTexture(Interface.FullScreen,black,ScaleMode.StretchToFill,true);
			// Fades toward transparent by lerping the current colour each GUI call, so the fade
			// speed also depends on how often OnGUI runs; it is drawn only for the first 3
			// seconds.
			black.SetPixel(0,0,Color.Lerp(black.GetPixel(0,0),Color.clear,Time.timeSinceLevelLoad/2));
			black.Apply();
		}
	}
}
