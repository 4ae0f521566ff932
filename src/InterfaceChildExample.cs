using UnityEngine;

/// <summary>
/// This is just an example of child class for ParentInterface. You can ignore it.
/// </summary>
public class InterfaceChildExample : ParentInterface
{

    private Rect myRect;

    public override void Init()
    {
        // Places the button in the middle third of the screen both ways.
        myRect = new Rect(Screen.width / 3, Screen.height / 3, Screen.width / 3, Screen.height / 3);
    }

    public void OnGUI()
    {
        GUI.Button(myRect, "TEST", Interface.TextStyle);
    }

}
