/*
 * Drives the menu screens directly through MenuScreenManager, raw Input.Feed touches and single
 * Engine.Frame steps. The tests check each item's transform and colour during entry and exit, when
 * a button counts a click, how MenuEdit copies a layout, and how screens are pushed and popped.
 * Item and Screen look items up by name among the manager's current screens, so they work only
 * while the named screen is in mgoUIList.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : GameTest
{
	[Fact]
	public void ItemsAnimateInThenTheScreenTakesClicksAndLeavesForTheNamedOne()
	{
		Launch();
		// One frame after loading, the entry animation shows its starting state.
		Engine.Frame();
		GameObject goTwins = Item("MainMenu", "Twins");
		// Authored for 4:3 at x 0, y 1.5, from 10 below; x is scaled by 16:9 against 4:3.
		Assert.Equal(-8.5f, goTwins.transform.position.y, 2);
		// Items enter from half scale and fully transparent.
		Assert.Equal(0.5f, goTwins.transform.localScale.x, 2);
		Assert.Equal(0f, goTwins.GetComponent<SpriteRenderer>().color.a, 2);
		// The Sound button is authored at x -5: -5 × (16/9) / (4/3) = -5 × 4/3 ≈ -6.67.
		Assert.Equal(-5 * 4 / 3f, Item("MainMenu", "Sound").transform.position.x, 2);

		// A click while items are still entering is ignored, so it plays no Click sound.
		Assert.DoesNotContain("Click", Run("click Twins"));
		Run("wait 0.5");
		Assert.Equal(1.5f, goTwins.transform.position.y, 2);
		Assert.Equal(1f, goTwins.transform.localScale.x, 2);
		Assert.Equal(0f, goTwins.transform.eulerAngles.z, 2);
		Assert.Equal(1f, goTwins.GetComponent<SpriteRenderer>().color.a, 2);

		Assert.Contains("sound: Click", Run("click Twins"));
		Run("wait 0.2");
		// The exit animation has started moving the item down.
		Assert.True(goTwins.transform.position.y < 1.5f);
		string strView = Run("wait 0.45");
		// MainMenu is gone by 0.65 s, and the banner request comes only afterwards, exactly once.
		Assert.Null(Screen("MainMenu"));
		Assert.DoesNotContain("BANNER", strView);
		strView = Run("wait 0.1") + Run("wait 1");
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(strView, "eREQ_SHOW_BANNER_TOP_AD"));
		Assert.Contains("screen GameplayHUD: 00 00 [Pause]", strView);
	}

	[Fact]
	public void AButtonGrowsWhenPressedAndClicksOnlyWhenReleasedOnItWhileEnabled()
	{
		Launch();
		Run("wait 0.6");
		MenuButton cQuads = Item("MainMenu", "Quads").GetComponent<MenuButton>();
		cQuads._sprNormalStateImage = new Sprite();
		// Quads is now hidden while holding a normal sprite. A press, a move away and a release on
		// it leave the sprite null and give no click.
		cQuads.SetButtonVisible(false);
		Vector2 vQuads = Host.OnScreen(cQuads.gameObject);
		Input.Feed(vQuads, TouchPhase.Began);
		Engine.Frame();
		Input.Feed(new Vector2(0, 0), TouchPhase.Moved);
		Engine.Frame();
		Assert.Null(cQuads.GetComponent<SpriteRenderer>().sprite);
		Input.Feed(vQuads, TouchPhase.Ended);
		Assert.DoesNotContain("Click", Run("wait 0.1"));
		Assert.Null(cQuads.GetComponent<SpriteRenderer>().sprite);

		GameObject goTwins = Item("MainMenu", "Twins");
		Vector2 vOn = Host.OnScreen(goTwins);
		Vector2 vOff = new Vector2(vOn.x, vOn.y + 200);
		Input.Feed(vOn, TouchPhase.Began);
		Engine.Frame();
		// Pressing grows the button to 1.2. Moving off shrinks it back to 1, and releasing off it
		// gives no click.
		Assert.Equal(1.2f, goTwins.transform.localScale.x, 3);
		Input.Feed(vOff, TouchPhase.Moved);
		Engine.Frame();
		Assert.Equal(1f, goTwins.transform.localScale.x, 3);
		Input.Feed(vOff, TouchPhase.Ended);
		Assert.DoesNotContain("Click", Run("wait 0.1"));

		// A press that leaves and comes back counts when released on the button.
		Input.Feed(vOn, TouchPhase.Began);
		Engine.Frame();
		Input.Feed(vOff, TouchPhase.Moved);
		Engine.Frame();
		Input.Feed(vOn, TouchPhase.Moved);
		Engine.Frame();
		Input.Feed(vOn, TouchPhase.Ended);
		Assert.Contains("sound: Click", Run("wait 0.1"));
	}

	[Fact]
	public void MenuEditCopiesTheLayoutIntoTheEntryAndExitAndClearsItsBox()
	{
		Launch();
		Run("wait 0.6");
		GameObject goQuads = Item("MainMenu", "Quads");
		MenuEdit cEdit = goQuads.AddComponent<MenuEdit>();
		goQuads.transform.localPosition = new Vector3(1, 2, 0);
		cEdit._bSetPos = true;
		cEdit._bSetColor = true;
		// The flags are read on the next frame, acted on, then cleared.
		Engine.Frame();
		Assert.False(cEdit._bSetPos || cEdit._bSetColor);
		// The localPosition y of 2 is copied into the entry start and the exit end, and the colour
		// alpha of 1 into the exit start.
		Assert.Equal(2f, goQuads.GetComponent<MenuEntryAnimation>()._vStartPos.y);
		Assert.Equal(2f, goQuads.GetComponent<MenuExitAnimation>()._vEndPos.y);
		Assert.Equal(1f, goQuads.GetComponent<MenuExitAnimation>()._colStartColor.a);
	}

	[Fact]
	public void PushScreenPutsAScreenOverAndPopScreenTakesTheFirstAway()
	{
		Launch();
		Run("wait 0.6");
		MenuScreenManager.Instance.PushScreen("PausePop");
		// The pushed screen prints after the one beneath it.
		Assert.Contains("screen MainMenu: [Twins] [Triplets] [Quads] [Sound]\nscreen PausePop: [Resume] [Home]", Run("wait 0.6"));
		// Loading with two screens up brings the loaded one back once.
		Run("click Home");
		Run("wait 1.5");
		Assert.Equal("MainMenu", Assert.Single(MenuScreenManager.Instance.mgoUIList).name);
		MenuScreenManager.Instance.PushScreen("PausePop");
		Run("wait 0.6");
		// The name passed does not choose the screen: the first in the list, MainMenu, is removed
		// and PausePop stays.
		MenuScreenManager.Instance.PopScreen("PausePop");
		Run("wait 0.5");
		Assert.Equal("PausePop", Assert.Single(MenuScreenManager.Instance.mgoUIList).name);
	}

	[Fact]
	public void AnOverwrittenEntryStartsScaledOnceThenMovesToTheMiddleThenHalves()
	{
		Launch(true);
		Run("wait 0.6");
		Run("click Twins");
		// Steps until Info appears, then one more frame so its entry has its first state.
		while(Screen("Info") == null)
			Engine.Frame();
		Engine.Frame();
		Transform tPanel = Item("Info", "Panel").transform;
		// The Panel's x and y scales are widened by 4/3, as at 516, and its z is not. The panel
		// enters from y -10, reaches 0 after 1 s, then halves to 0.667, 0.667 and 0.5.
		Assert.Equal(4 / 3f, tPanel.localScale.x, 3);
		Assert.Equal(-10f, tPanel.position.y, 3);
		Run("wait 1");
		Assert.Equal(0f, tPanel.position.y, 3);
		Assert.Equal(4 / 3f, tPanel.localScale.x, 3);
		Run("wait 0.55");
		Assert.Equal(0.5f * 4 / 3f, tPanel.localScale.x, 3);
		Assert.Equal(0.5f * 4 / 3f, tPanel.localScale.y, 3);
		Assert.Equal(0.5f, tPanel.localScale.z, 3);
	}
}
