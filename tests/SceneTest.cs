using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, no input, a 640 x 960 screen and the game's own Resources.
/// </summary>
public abstract class SceneTest
{
	protected const float Step = 0.02f;

	protected SceneTest()
	{
		Application.LoadLevel(0);
		Input.keys.Clear();
		Input.touches = new Touch[0];
		Input.mouseDown = false;
		Resources.path = System.IO.Path.Combine(System.AppContext.BaseDirectory, "Resources");
		Screen.SetResolution(640, 960, false);
		Interface.Reinit();
	}

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Step(Step);
	}

	protected static GUI.Drawn[] Drawn(string kind)
	{
		return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(GUI.drawn, d => d.Kind == kind));
	}
}
