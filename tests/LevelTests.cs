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
}
