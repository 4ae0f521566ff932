using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	[Fact]
	public void ControlScreenLaysOutItsButtonsWhenItStarts()
	{
		new GameObject("Interface").AddComponent<CharacterControlScript>();
		Frames(1);
		Assert.Equal(new Rect(80, 860, 80, 80), Drawn("RepeatButton")[0].Rect);
	}

	[Fact]
	public void KeysMoveTurnAndResizeTheCharacter()
	{
		CharacterScript character = Scenes.Level();
		Input.keys.Add(KeyCode.RightArrow);
		Frames(5);
		Assert.True(character.transform.position.x > 0);
		Assert.Equal(1, Scenes.Facing(character), 3);
		Assert.True(character.Anim.IsPlaying("Move"));

		Input.keys.Clear();
		Input.keys.Add(KeyCode.LeftArrow);
		Frames(2);
		Assert.Equal(-1, Scenes.Facing(character), 3);

		Input.keys.Clear();
		Input.keys.Add(KeyCode.A);
		Frames(1);
		// One frame of A grows the size from 1 by 0.02; two frames of Z below take it to 1.02 -
		// 0.04 = 0.98.
		Assert.Equal(1.02f, character.Size, 3);

		Input.keys.Clear();
		Input.keys.Add(KeyCode.Z);
		Frames(2);
		Assert.Equal(0.98f, character.Size, 3);
	}

	[Fact]
	public void UpJumpsOnlyOnceJumpTimeHasPassedAndWalkingDoesNotCutTheJumpOff()
	{
		CharacterScript character = Scenes.Level();
		Input.keys.Add(KeyCode.UpArrow);
		Input.keys.Add(KeyCode.RightArrow);
		// Twenty frames of holding Up give no jump yet; both keys are held, so walking goes on
		// meanwhile.
		Frames(20);
		Assert.Equal(0, character.rigidbody.velocity.y);
		Assert.True(character.Anim.IsPlaying("Move"));

		Frames(10);
		float jump = character.JumpSpeed * Step * Step;
		// The jump shows up in velocity as JumpSpeed × Step².
		Assert.Equal(jump, character.rigidbody.velocity.y, 3);
		Assert.True(character.Anim.IsPlaying("Jump"));

		// at 20 frames a second the next jump is just as strong
		for (int i = 0; i < 11; i++)
			Engine.Step(0.05f);
		// Eleven steps of 0.05 make 0.55 seconds.
		Assert.Equal(2 * jump, character.rigidbody.velocity.y, 3);
	}

	[Fact]
	public void ScreenButtonsActAsTheKeys()
	{
		CharacterScript character = Scenes.Level();
		// the right button is (240, 860, 80, 80); touch y runs from the bottom
		Input.touches = new[] { new Touch { position = new Vector2(280, 60) } };
		Frames(5);
		// Touch y 60 from the bottom is screen y 960 - 60 = 900, inside 860 to 940; x 280 is
		// inside 240 to 320.
		Assert.True(character.transform.position.x > 0);

		Input.touches = new Touch[0];
		Input.mouse = new Vector2(560, 800);
		Input.mouseDown = true;
		Frames(1);
		Assert.True(character.Size > 1);
	}

	[Fact]
	public void WithTheBannerShownATouchAtAButtonsCentreStillHitsIt()
	{
		ShowBanner();
		CharacterScript character = Scenes.Character();
		new GameObject("Interface").AddComponent<CharacterControlScript>().Character = character;
		// the banner lifts the right button to (240, 760, 80, 80)
		Input.touches = new[] { new Touch { position = new Vector2(280, 960 - 800) } };
		Frames(5);
		Assert.True(character.transform.position.x > 0);
	}

	[Fact]
	public void SizeStaysWithinAStepOfItsLimitsAndTheCameraBacksOffWithIt()
	{
		CharacterScript character = Scenes.Level();
		Input.keys.Add(KeyCode.A);
		Frames(100);
		Input.keys.Clear();
		Frames(1);
		// The size can pass its limit by up to one step of change before it stops, hence the
		// ranges of one Step.
		Assert.InRange(character.Size, character.MaxSize, character.MaxSize + Step);
		// The camera backs off to ten times the size.
		Assert.Equal(-character.Size * 10, Camera.main.transform.position.z, 3);

		Input.keys.Add(KeyCode.Z);
		Frames(200);
		Input.keys.Clear();
		Frames(1);
		Assert.InRange(character.Size, character.MinSize - Step, character.MinSize);
		Assert.Equal(-7, Camera.main.transform.position.z, 3);
	}

	[Fact]
	public void WalkingIntoTheItemsCollectsThemAndWins()
	{
		Scenes.Level();
		// Removing one of the three flowers leaves two, so the counter reads out of 2.
		Engine.scene.Remove(GameObject.FindGameObjectsWithTag("Flower")[2]);
		Input.keys.Add(KeyCode.RightArrow);
		FramesUntil(() => GameObject.FindGameObjectsWithTag("Flower").Length == 1);
		Assert.Single(Engine.scene, o => o.name == "Explosion");
		Frames(1);
		Assert.Equal("1/2", UserInterface.Instance.LeftUpText);
		Assert.Equal(InterfaceMode.Level, UserInterface.Instance.Mode);

		FramesUntil(() => GameObject.FindGameObjectsWithTag("Flower").Length == 0);
		Frames(1);
		Assert.Equal("2/2", UserInterface.Instance.LeftUpText);
		Assert.Equal(InterfaceMode.Win, UserInterface.Instance.Mode);
		Assert.Contains(GUI.drawn, d => d.Text == "2/2");

		Frames(30);
		Assert.DoesNotContain(Engine.scene, o => o.name == "Explosion");
	}

	[Fact]
	public void CameraMovesWithTheTargetKeepingItsOffsetAndZ()
	{
		GameObject target = new GameObject("Target");
		GameObject camera = new GameObject("Camera");
		camera.transform.position = new Vector3(0, 1, -10);
		CameraLink link = camera.AddComponent<CameraLink>();
		link.Target = target.transform;
		link.LockZ = true;
		Frames(1);
		target.transform.position = new Vector3(2, 0, 5);
		Frames(1);
		// The target's x and y are followed with the starting offset (0, 1); LockZ keeps z at -10
		// although the target moved to z 5.
		Assert.Equal(new Vector3(2, 1, -10), camera.transform.position);
	}
}
