using System.Linq;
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
	static readonly string gameResources = Resources.path;

	protected SceneTest()
	{
		Application.LoadLevel(0);
		Input.keys.Clear();
		Input.touches = new Touch[0];
		Input.mouseDown = false;
		Resources.path = gameResources;
		Screen.SetResolution(640, 960, false);
		Interface.UserFontName = string.Empty;
		Localizator.defaultLanguage = SystemLanguage.English;
		Interface.FontColor = Color.white;
		Interface.Reinit();
		// a frame with nothing held
		Engine.Step(0);
	}

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Step(Step);
	}

	// Steps frames until the condition holds, at most a thousand
	protected static void FramesUntil(System.Func<bool> condition)
	{
		for (int i = 0; i < 1000 && !condition(); i++)
			Engine.Step(Step);
	}

	// Points Resources at a folder of the test's own whose banner is shown
	protected static void ShowBanner()
	{
		Resources.path = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.AppContext.BaseDirectory, "BannerResources")).FullName;
		System.IO.File.WriteAllText(System.IO.Path.Combine(Resources.path, "banner.txt"), "true");
		Interface.Reinit();
	}

	protected static GUI.Drawn[] Drawn(string kind)
	{
		return GUI.drawn.Where(d => d.Kind == kind).ToArray();
	}
}
