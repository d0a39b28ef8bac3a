using UnityEngine;
using Xunit;

public class ScreenTests : GameTest
{
	[Fact]
	public void ItemsAnimateInThenTheScreenTakesClicksAndLeavesForTheNamedOne()
	{
		Launch();
		Engine.Frame();
		GameObject goTwins = Item("MainMenu", "Twins");
		// Authored for 4:3 at x 0, y 1.5, from 10 below; x is scaled by 16:9 against 4:3.
		Assert.Equal(-8.5f, goTwins.transform.position.y, 2);
		Assert.Equal(0.5f, goTwins.transform.localScale.x, 2);
		Assert.Equal(0f, goTwins.GetComponent<SpriteRenderer>().color.a, 2);
		Assert.Equal(-5 * 4 / 3f, Item("MainMenu", "Sound").transform.position.x, 2);

		Assert.DoesNotContain("Click", Run("click Twins"));
		Run("wait 0.5");
		Assert.Equal(1.5f, goTwins.transform.position.y, 2);
		Assert.Equal(1f, goTwins.transform.localScale.x, 2);
		Assert.Equal(0f, goTwins.transform.eulerAngles.z, 2);
		Assert.Equal(1f, goTwins.GetComponent<SpriteRenderer>().color.a, 2);

		Assert.Contains("sound: Click", Run("click Twins"));
		Run("wait 0.2");
		Assert.True(goTwins.transform.position.y < 1.5f);
		string strView = Run("wait 0.45");
		Assert.Null(Screen("MainMenu"));
		Assert.DoesNotContain("BANNER", strView);
		strView = Run("wait 0.1") + Run("wait 1");
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(strView, "eREQ_SHOW_BANNER_TOP_AD"));
		Assert.Contains("screen GameplayHUD: 00 00 [Pause]", strView);
	}
}
