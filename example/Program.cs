// The host's part: builds the scenes that the Unity editor would (0: main menu, 1: level)
// and plays them with the stand-in engine's frame step.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	public const float Step = 0.02f;

	// The character with its body, animations and a main camera that follows it
	public static CharacterScript Character()
	{
		GameObject character = new GameObject("Character");
		character.AddComponent<Rigidbody>();
		CharacterScript script = character.AddComponent<CharacterScript>();
		script.Anim = character.AddComponent<Animation>();
		script.MoveSpeed = 20;
		script.SizeSpeed = 1;
		script.JumpSpeed = 2000;
		script.MinSize = 0.5f;
		script.MaxSize = 2;
		script.JumpTime = 0.5f;
		script.MoveAnim = new AnimationClip { name = "Move" };
		script.JumpAnim = new AnimationClip { name = "Jump" };
		script.Obj = new GameObject("Body");

		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 1, -10);
		CameraLink link = camera.AddComponent<CameraLink>();
		link.Target = character.transform;
		link.LockZ = true;
		return script;
	}

	// The way the character's body looks: 1 right, -1 left
	public static float Facing(CharacterScript character)
	{
		return (character.Obj.transform.rotation * new Vector3(1, 0, 0)).x;
	}

	// Scene 0: the character walks by itself and the logo's curve follows it
	public static SplineMove Menu()
	{
		CharacterAutoMover mover = new GameObject("AutoMover").AddComponent<CharacterAutoMover>();
		mover.Character = Character();
		mover.DistanceToChange = 1;

		GameObject sphere = new GameObject("Sphere");
		Engine.scene.Remove(sphere);
		GameObject logo = new GameObject("Logo");
		logo.transform.position = new Vector3(0, 5, 0);
		SplineMove spline = logo.AddComponent<SplineMove>();
		spline.target = mover.Character.transform;
		spline.spherePrefab = sphere;
		spline.SpheresCount = 10;
		spline.displayPreview = true;
		return spline;
	}

	// Scene 1: three flowers to collect on the character's way to the right
	public static CharacterScript Level()
	{
		CharacterScript character = Character();
		Collectioner collectioner = character.gameObject.AddComponent<Collectioner>();
		collectioner.ObjectTag = "Flower";
		collectioner.ShowInfo = true;
		collectioner.Explosion = new GameObject("Explosion");
		collectioner.Explosion.AddComponent<LifetimeDestroyer>().LifeTime = 0.5f;
		Engine.scene.Remove(collectioner.Explosion);

		GameObject ui = new GameObject("Interface");
		ui.AddComponent<UserInterface>();
		CharacterControlScript control = ui.AddComponent<CharacterControlScript>();
		control.Character = character;
		control.Left = Interface.GetTexture("left");
		control.Right = Interface.GetTexture("right");
		control.Up = Interface.GetTexture("up");
		control.SizeUp = Interface.GetTexture("sizeup");
		control.SizeDown = Interface.GetTexture("sizedown");

		for (int i = 1; i <= 3; i++)
		{
			GameObject flower = new GameObject("Flower") { tag = "Flower" };
			flower.transform.position = new Vector3(3 * i, 0, 0);
			flower.AddComponent<RotatorScript>().Speed = 90;
		}
		return character;
	}
}

public static class Program
{
	public static void Main()
	{
		SplineMove spline = Scenes.Menu();
		for (int frame = 1; frame <= 250; frame++)
		{
			Engine.Step(Scenes.Step);
			if (frame % 50 == 0)
				Console.WriteLine("menu  {0}s  character x {1:F2} facing {2:F0}  curve middle {3}", frame / 50, spline.target.position.x,
					Scenes.Facing(spline.target.GetComponent<CharacterScript>()), spline.curve.GetPoint(0.5f));
		}

		// As the engine would, builds the scene that the loader named: 1 is the level
		LevelLoader.LoadLevel(0);
		Console.WriteLine("loaded scene {0}", Application.loadedLevel);
		if (Application.loadedLevel != 1)
			return;
		CharacterScript character = Scenes.Level();
		Input.keys.Add(KeyCode.RightArrow);
		int step = 0;
		do
		{
			Engine.Step(Scenes.Step);
			if (++step % 50 == 0)
				Console.WriteLine("level {0}s  character {1}  size {2:F2}  {3}", step / 50, character.transform.position, character.Size, UserInterface.Instance.LeftUpText);
		} while (UserInterface.Instance.Mode != InterfaceMode.Win && step < 1000);

		Console.WriteLine("after {0} frames: {1}  character {2}", step, UserInterface.Instance.Mode, character.transform.position);
		Console.WriteLine("drawn: " + string.Join(" | ", GUI.drawn.Select(d => d.Kind + " " + d.Rect + " " + d.Text)));
	}
}
