using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class InterfaceTests : SceneTest
{
	[Fact]
	public void InterfaceAdaptsToTheScreenAndTheBanner()
	{
		Assert.Equal(80, Interface.defaultButtonSizeX);
		Assert.Equal(80, Interface.defaultButtonSizeY);
		Assert.Equal(new Rect(0, 0, 640, 960), Interface.FullScreen);
		Assert.Equal("com.example.scripts", Interface.BundleID);

		ShowBanner();
		// The 100-high banner sits at the bottom of the 960 screen, so the usable screen shrinks
		// to 960 - 100 = 860.
		Assert.Equal(new Rect(0, 860, 640, 100), Interface.bannerRect);
		Assert.Equal(new Rect(0, 0, 640, 860), Interface.FullScreen);

		Screen.SetResolution(1280, 960, false);
		Interface.Reinit();
		// The banner is still shown: at 1280 wide it takes 960 - 810 = 150, and buttons grow from
		// 80 to 120.
		Assert.Equal(120, Interface.defaultButtonSizeX);
		Assert.Equal(new Rect(0, 0, 1280, 810), Interface.FullScreen);
	}

	[Fact]
	public void StylesFollowTheScreenTheColourAndTheFont()
	{
		// Integer division: 640 / 12 = 53.
		Assert.Equal(640 / 12, Interface.TextStyle.fontSize);
		Assert.Null(Interface.TextStyle.font);
		Interface.FontColor = Color.black;
		Assert.Equal(Color.black, Interface.TextStyle.normal.textColor);

		Interface.UserFontName = "font";
		Interface.Reinit();
		Assert.Equal("font", Interface.TextStyle.font.name);
		Assert.Equal("font", Interface.ShadowTextStyle.font.name);

		Interface.UserFontName = string.Empty;
		Localizator.defaultLanguage = SystemLanguage.Korean;
		Interface.Reinit();
		// With no user font set, a Korean default language selects the Korean font.
		Assert.Equal(Interface.KoreanFontName, Interface.TextStyle.font.name);
	}

	[Fact]
	public void TexturesAreFoundByTheirFirstLettersAndAMissingNameThrows()
	{
		Assert.Equal(new[] { "sizedown", "sizeup" }, Interface.GetTextures("size").Select(t => t.name).OrderBy(n => n));
		Assert.Throws<KeyNotFoundException>(() => Interface.GetTexture("missing"));
	}

	[Fact]
	public void ControlsSettingsDefaultToTheAccelerometerAndTheDesktopIsClosable()
	{
		PlayerPrefs.DeleteAll();
		Interface.LoadControlsSettings();
		Assert.True(Interface.UseAccelerometer);
		PlayerPrefs.SetInt("UseAccelerometer", 0);
		Interface.LoadControlsSettings();
		Assert.False(Interface.UseAccelerometer);
		Assert.True(Interface.IsClosable());
	}

	[Fact]
	public void ShadowLabelDrawsTheShiftedShadowBeforeTheText()
	{
		Interface.ShadowLabel(new Rect(10, 20, 100, 50), "Hi");
		// The shadow is drawn first, moved by ShadowShift times the screen width on x and times
		// the height on y.
		Assert.Equal(new Rect(10 + Interface.ShadowShift * 640, 20 + Interface.ShadowShift * 960, 100, 50), GUI.drawn[0].Rect);
		Assert.Equal(new Rect(10, 20, 100, 50), GUI.drawn[1].Rect);
		Assert.All(GUI.drawn, d => Assert.Equal("Hi", d.Text));
	}

	[Fact]
	public void ButtonsAnswerTheMouseGoingDownInsideTheirPressArea()
	{
		Input.mouse = new Vector2(90, 110);
		Input.mouseDown = true;
		Assert.True(Interface.DrawPartedButton(new Rect(200, 100, 100, 50), null, null, null, "Go", 30));
		Assert.Equal(new[] { new Rect(80, 100, 120, 50), new Rect(300, 100, 30, 50), new Rect(200, 100, 100, 50) },
			Drawn("Texture").Select(d => d.Rect));
		// The press area runs from x 80 to 420, past the drawn parts, which end at 330; the mouse
		// at (90, 110) falls inside it.
		Assert.Equal(new Rect(80, 100, 340, 50), Drawn("Button").Single().Rect);
		Assert.True(Interface.Button(new Rect(80, 100, 20, 20), null));

		Engine.Step(Step);
		// After one engine step the same press no longer registers.
		Assert.False(Interface.Button(new Rect(80, 100, 20, 20), null));
	}

	[Fact]
	public void InterfaceChildExampleFillsTheMiddleThirdOfTheScreen()
	{
		new GameObject("Screen").AddComponent<InterfaceChildExample>();
		Frames(1);
		GUI.Drawn button = Drawn("Button").Single();
		// The middle third: 640 / 3 = 213 and 960 / 3 = 320.
		Assert.Equal(new Rect(213, 320, 213, 320), button.Rect);
		Assert.Equal("TEST", button.Text);
	}

	[Fact]
	public void RandomPickersPickEveryElementAndNullOutOfRange()
	{
		int[] items = { 1, 2, 3 };
		// A hundred draws miss one of three items with chance about 3 × (2/3)^100, so a failure
		// here is practically never chance.
		Assert.Equal(items, Enumerable.Range(0, 100).Select(_ => items.Rnd()).Distinct().OrderBy(i => i));
		Assert.Equal(items, Enumerable.Range(0, 100).Select(_ => items.Select(i => i).Rnd()).Distinct().OrderBy(i => i));

		RandomFactory factory = new RandomFactory { Objects = new[] { new GameObject("a"), new GameObject("b") } };
		// Index 2 is past the end of two objects and gives null, as does -1.
		Assert.Null(factory.Get(2));
		Assert.Null(factory.Get(-1));
		Assert.Contains(factory.GetRandom(), factory.Objects);
		Assert.Null(new RandomFactory { Objects = new GameObject[0] }.GetRandom());
	}
}
