using UnityEngine;

/// <summary>
/// Class to control character from mobile first person view
/// </summary>
public class CharacterControlScript : ParentInterface 
{
	// Rects to store button coordinates
	private Rect left;
	private Rect right;
	private Rect up;
	private Rect sizeUp;
	private Rect sizeDown;
	
	/// <summary>
	/// Textures to display control buttons
	/// </summary>
	public Texture2D Left;
	public Texture2D Right;
	public Texture2D Up;
	public Texture2D SizeUp;
	public Texture2D SizeDown;
	
	public CharacterScript Character;
	
	// Setup positions and sizes of all buttons
	public override void Init ()
	{
		// Left button sits one button width from the left edge, a quarter button above the bottom
		// of the full screen area.
		left = new Rect(Interface.defaultButtonSizeX,
		                fullScreen.height - Interface.defaultButtonSizeY*1.25f,
		                Interface.defaultButtonSizeX,
		                Interface.defaultButtonSizeY);
		
		// Right button is two widths to the right, leaving a one button gap where the up button
		// goes.
		right = new Rect(left.x + Interface.defaultButtonSizeX*2,
		                left.y,
		                left.width,
		                left.height);
		
		// Up button is centred above the gap between left and right, one button height higher.
		up = new Rect(left.x + Interface.defaultButtonSizeX,
		                left.y - Interface.defaultButtonSizeY,
		                left.width,
		                left.height);
		
				
		// Size buttons stack on the right side; sizeDown sits 1.25 button heights below sizeUp.
		sizeUp = new Rect(fullScreen.width - Interface.defaultButtonSizeX * 1.5f,
		                 fullScreen.height - Interface.defaultButtonSizeY * 2.5f,
		                Interface.defaultButtonSizeX,
		                Interface.defaultButtonSizeY);

		sizeDown = new Rect(sizeUp.x,
		                  sizeUp.y+Interface.defaultButtonSizeY*1.25f,
		                  Interface.defaultButtonSizeX,
		                  Interface.defaultButtonSizeY);
	}
	
	/// <summary>
	/// Process input from keyboard (for debug in editor)
	/// </summary>
	void Update()
	{
		// GetKey fires every frame while the key is held, matching RepeatButton's behaviour on
		// screen.
		if(Input.GetKey(KeyCode.LeftArrow))
			Character.MoveLeft();
		
		if(Input.GetKey(KeyCode.RightArrow))
			Character.MoveRight();

		if(Input.GetKey(KeyCode.UpArrow))
			Character.Jump();
		
		if(Input.GetKey(KeyCode.A))
			Character.SizeUp();

		if(Input.GetKey(KeyCode.Z))
			Character.SizeDown();
	}
		
	/// <summary>
	/// Manage interface buttons and display them
	/// </summary>
	void OnGUI()
	{
		// RepeatButton stays true while held, so movement and resizing continue each GUI event the
		// button is pressed.
		if(RepeatButton(left, Left))
			Character.MoveLeft();
		
		if(RepeatButton(right, Right))
			Character.MoveRight();

		if(RepeatButton(up, Up))
			Character.Jump();
		
		if (RepeatButton(sizeUp, SizeUp))
			Character.SizeUp();
		
		if (RepeatButton(sizeDown, SizeDown))
			Character.SizeDown();
	}
	
}
