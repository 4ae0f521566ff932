/*
 * Tests the menu-scene components against the static engine that SceneTest resets before each
 * test. Each test builds objects or loads the menu, then advances time with Frames, FramesUntil or
 * Engine.Step. It then checks positions, facing, velocities, texture offsets, drawn GUI items or
 * the loaded level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void AutoMoverWalksOneWayUntilItsDistanceIsPassedThenBack()
	{
		CharacterScript character = Scenes.Menu().target.GetComponent<CharacterScript>();
		// FramesUntil stops after a thousand frames, so a character that never passes x = 1 fails
		// the asserts below instead of hanging the test.
		FramesUntil(() => character.transform.position.x > 1);
		Assert.Equal(1, Scenes.Facing(character), 3);
		// The rightward speed is kept so that, once facing flips to -1 three frames later, a
		// smaller x velocity shows the walk has turned back.
		float speed = character.rigidbody.velocity.x;

		Frames(3);
		Assert.Equal(-1, Scenes.Facing(character), 3);
		Assert.True(character.rigidbody.velocity.x < speed);
	}

	[Fact]
	public void BezierRunsFromAToCThroughTheQuadraticMix()
	{
		Bezier3 curve = new Bezier3(new Vector3(0, 0, 0), new Vector3(2, 4, 0), new Vector3(4, 0, 2));
		Assert.Equal(curve.a, curve.GetPoint(0));
		Assert.Equal(curve.c, curve.GetPoint(1));
		// At t = 0.5 the weights are 0.25, 0.5 and 0.25, so x = 0.5·2 + 0.25·4 = 2, y = 0.5·4 = 2
		// and z = 0.25·2 = 0.5.
		Assert.Equal(new Vector3(2, 2, 0.5f), curve.GetPoint(0.5f));
	}

	[Fact]
	public void SplinePreviewPutsItsSpheresOnTheCurveAndHidesThem()
	{
		SplineMove spline = Scenes.Menu();
		spline.SpheresCount = 5;
		// in the first frame the target has not moved yet
		Frames(1);
		GameObject[] spheres = Engine.scene.Where(o => o.name == "Sphere").ToArray();
		Assert.Equal(5, spheres.Length);
		// With five spheres, sphere i sits at t = i / 5, so index 1 is at 0.2.
		Assert.Equal(spline.curve.GetPoint(0.2f), spheres[1].transform.position);
		Frames(9);
		for (int i = 0; i < spheres.Length; i++)
			Assert.Equal(spline.curve.GetPoint(i / 5f), spheres[i].transform.position);

		// the target stands still from here on
		spline.target = null;
		spline.HidePreview();
		Frames(1);
		// Hidden spheres are parked far away rather than removed, so ShowPreview moves the same
		// objects back onto the curve.
		Assert.All(spheres, s => Assert.Equal(new Vector3(-9999, -9999, -9999), s.transform.position));

		spline.ShowPreview();
		Frames(1);
		// Sphere 4 is at t = 4 / 5 = 0.8.
		Assert.Equal(spline.curve.GetPoint(0.8f), spheres[4].transform.position);
	}

	[Fact]
	public void RotatorsTurnAroundTheirOwnPositionTheBoundsCentreOrTheirPoint()
	{
		GameObject own = new GameObject("Rotator");
		own.AddComponent<RotatorScript>().Speed = 90;
		GameObject bounded = new GameObject("Bounded");
		bounded.AddComponent<Renderer>().bounds.center = new Vector3(0, 0, 0);
		RotatorScript boundsRotator = bounded.AddComponent<RotatorScript>();
		boundsRotator.Speed = 90;
		boundsRotator.BoundsCenterMode = true;
		GameObject orbiting = new GameObject("Orbiting");
		RotateAroundScript orbit = orbiting.AddComponent<RotateAroundScript>();
		orbit.RotatePoint = new GameObject("Point").transform;
		orbit.Speed = 90;
		foreach (GameObject o in new[] { own, bounded, orbiting })
			o.transform.position = new Vector3(1, 0, 0);

		Engine.Step(1);
		Assert.Equal(new Vector3(1, 0, 0), own.transform.position);
		// At 90 degrees per second, one second turns the local x axis from (1,0,0) to (0,0,-1)
		// while the object stays in place.
		Assert.Equal(new Vector3(0, 0, -1), own.transform.rotation * new Vector3(1, 0, 0));
		// Bounds centre and rotate point both lie at the origin, so both objects swing from
		// (1,0,0) to (0,0,-1).
		Assert.Equal(new Vector3(0, 0, -1), bounded.transform.position);
		Assert.Equal(new Vector3(0, 0, -1), orbiting.transform.position);
	}

	[Fact]
	public void WaterScrollsItsTextureByItsOffsetEachFixedStep()
	{
		GameObject water = new GameObject("Water");
		water.AddComponent<Renderer>();
		water.AddComponent<WaterSimple>().offestValue = new Vector2(0.1f, 0.2f);
		GameObject river = new GameObject("River");
		river.AddComponent<Renderer>();
		river.AddComponent<WaterSimpleScript>().offestValue = new Vector2(0.3f, 0);
		Frames(2);
		// Two frames of 0.2 give 0.4, and two of 0.3 give 0.6; four digits of precision absorb
		// float rounding.
		Assert.Equal(0.4f, water.GetComponent<Renderer>().material.mainTextureOffset.y, 4);
		Assert.Equal(0.6f, river.GetComponent<Renderer>().material.mainTextureOffset.x, 4);
	}

	[Fact]
	public void FadeInCoversTheScreenFadingOnlyInTheFirstThreeSeconds()
	{
		new GameObject("Fade").AddComponent<FadeIn>();
		Engine.Step(0.5f);
		GUI.Drawn overlay = Drawn("Texture").Single();
		Assert.Equal(Interface.FullScreen, overlay.Rect);
		float alpha = overlay.Texture.GetPixel(0, 0).a;
		Assert.InRange(alpha, 0.01f, 0.99f);

		Engine.Step(0.5f);
		Assert.True(overlay.Texture.GetPixel(0, 0).a < alpha);
		Engine.Step(2.5f);
		// By 3.5 seconds in total the three-second fade is over and nothing is drawn.
		Assert.Empty(Drawn("Texture"));
	}

	[Fact]
	public void LevelLoaderLoadsTheLevelsSceneWithoutTheProLicence()
	{
		new GameObject("Menu");
		Frames(1);
		LevelLoader.LoadLevel(2);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Empty(Engine.scene);
		Assert.Equal(0, Time.timeSinceLevelLoad);
	}
}
