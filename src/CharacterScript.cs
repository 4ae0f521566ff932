using UnityEngine;

/// <summary>
/// This class processes character's behaviour
/// and control it's size
/// </summary>
public class CharacterScript : MonoBehaviour {
	
	public float MoveSpeed;
	public float SizeSpeed;
	public float JumpSpeed;
	
	/// <summary>
	/// Gets the character's size.
	/// </summary>
	public float Size {
			// Size reads only the x scale; SizeUp and SizeDown scale all axes equally, so x stands
			// for the whole.
			get {return transform.localScale.x;}
	}
	
	public float MinSize;
	public float MaxSize;
	
	public float JumpTime;
	private float jumpTimer;
	
	public float ScaleCoeff;
	
	private bool right = true;
	
	//Object rotated to change facing direction
	public GameObject Obj;
	
	//Animation to play in Anim
	public Animation Anim;
	public AnimationClip MoveAnim;
	public AnimationClip JumpAnim;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		//Make timer
		if (jumpTimer<JumpTime)
		jumpTimer+=Time.deltaTime;
		
		// Moving camera abit up to prevent 'jerks' when character 
		// becomes bigger
		Transform camera = Camera.main.transform;
		
		// Sets camera z to -max(Size*10, 7): a size of 1 places it at -10, and it never comes
		// closer than -7.
		camera.position = camera.position + new Vector3(0,0, - Mathf.Max(Size*10,7) - Camera.main.transform.position.z);
		
	}
	
	/// <summary>
	/// Moves character left
	/// </summary>
	public void MoveLeft()
	{
		// Obj is turned 180 degrees only when the facing changes, so repeated calls don't spin it.
		if (right)
		{
			Obj.transform.Rotate(new Vector3(0,180,0));
			right = false;
		}
		
		// Force is scaled by deltaTime so holding the button gives a similar push whatever the
		// frame rate.
		rigidbody.AddForce(new Vector3(-MoveSpeed*Time.deltaTime,0,0));
		
		// Move animation starts only when nothing plays, so it does not cut off a running jump
		// animation.
		if (!(Anim.isPlaying))
			Anim.Play(MoveAnim.name);
	}
	
	/// <summary>
	/// Moves character right
	/// </summary>
	public void MoveRight()
	{
		
		if (!right)
		{
			Obj.transform.Rotate(new Vector3(0,180,0));
			right = true;
		}
		
		rigidbody.AddForce(new Vector3(MoveSpeed*Time.deltaTime,0,0));
		
		if (!(Anim.isPlaying))
			Anim.Play(MoveAnim.name);
	}
	
	/// <summary>
	/// Makes character jump
	/// </summary>
	public void Jump()
	{
		// Jump works only once the cooldown is done; holding the button repeats jumps at most
		// every JumpTime seconds.
		if (jumpTimer>=JumpTime)
		{
			jumpTimer = 0;
			
			rigidbody.AddForce(new Vector3(0,JumpSpeed*Time.fixedDeltaTime,0));
			
			Anim.Play(JumpAnim.name);
		}
	}
	
	/// <summary>
	/// Makes character bigger.
	/// </summary>
	public void SizeUp()
	{
		if (transform.localScale.x<MaxSize)
		{
			// Grows all axes evenly; x may pass MaxSize by up to one step, since the check comes
			// before the growth.
			transform.localScale += Vector3.one*(SizeSpeed*Time.deltaTime);
			// Lifts the character as it grows so the larger body is not pushed into the ground.
			transform.position += new Vector3(0,(SizeSpeed*Time.deltaTime),0);
		}
	}
	
	/// <summary>
	/// Makes character smaller.
	/// </summary>
	public void SizeDown()
	{
		// Can go below MinSize by up to one step, since the check comes before shrinking.
		if (transform.localScale.x>MinSize)
		{
			transform.localScale -= Vector3.one*(SizeSpeed*Time.deltaTime);
		}
	}
}
