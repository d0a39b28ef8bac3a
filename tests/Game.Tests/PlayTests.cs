/*
 * Each test drives the game as a player would: "wait" advances time, "click" and "tap" give input,
 * and each test then checks the printed views, sound and ad lines, and the live objects in Scenes.
 * The base constructor gives every test a new preferences file and random seed 1, so runs repeat.
 * Through Launch, Play and DodgeUntil, a test reaches the menu, a mode or a scored hit before
 * asserting.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
	/// <summary>
	/// Read again on each use through lane 0's player, so it follows whichever scene is loaded at
	/// the time.
	/// </summary>
	static GameHandler Handler => Scenes.mPlayers[0]._PlayerHandler._Handler;

	/// <summary>
	/// Zero is on the ground. Tests count a player above 0.1 as airborne, the same threshold
	/// DodgeUntil uses.
	/// </summary>
	static float Height(int pLane) => Scenes.mPlayers[pLane].transform.position.y;

	[Fact]
	public void TheSplashStaysThreeAndAHalfSecondsThenTheMenuComesWithAnAdAndMusic()
	{
		// With no Launch, Host.Start alone runs the splash. At 3.45 s only the splash has printed,
		// and the next 0.1 s crosses 3.5 s.
		Assert.Equal("splash\n", Run("wait 3.45"));
		string strOut = Run("wait 0.1");
		Assert.Contains("java: com.game.ExternalHandler.SendRequest(eREQ_SHOW_FULL_SCREEN_AD, , )", strOut);
		Assert.Contains("music: Background", strOut);
		Assert.Contains("screen MainMenu: [Twins] [Triplets] [Quads] [Sound]", strOut);
	}

	[Fact]
	public void TripletsSplitsTheViewIntoThreeLanesWithDividersAndShowsItsBest()
	{
		// modescore2 holds the Triplets best, so the HUD below shows score 00 next to best 07.
		PlayerPrefs.SetInt("modescore2", 7);
		Launch();
		Run("wait 0.6");
		string strOut = Run("click Triplets") + Run("wait 1");
		Assert.Contains("screen GameplayHUD: 00 07 [Pause]", strOut);
		Assert.Contains("eREQ_SHOW_BANNER_TOP_AD", strOut);
		for(int i = 0; i < 3; i++)
		{
			// Lane i's viewport starts at i/3 and is 1/3 wide: lane 0 at 0, lane 1 at 0.333, lane
			// 2 at 0.667, compared to three decimals.
			Assert.Equal(i / 3f, Scenes.mLaneCameras[i].rect.x, 3);
			Assert.Equal(1 / 3f, Scenes.mLaneCameras[i].rect.width, 3);
			Assert.Contains("lane " + (i + 1) + ":", strOut);
		}
		Assert.False(Scenes.mLaneCameras[3].gameObject.activeSelf);
		GameObject[] arrBorders = Handler._BorderHandler._Border;
		// The dividers sit on the lane edges at 1/3 and 2/3 of the GUI view. The third is only
		// needed with four lanes.
		Assert.Equal(1 / 3f, Scenes.mGUICamera.WorldToViewportPoint(arrBorders[0].transform.position).x, 3);
		Assert.Equal(2 / 3f, Scenes.mGUICamera.WorldToViewportPoint(arrBorders[1].transform.position).x, 3);
		Assert.False(arrBorders[2].activeSelf);

		Run("wait 3.4");
		// Every active obstacle's x must lie left of the unused fourth player, so nothing spawns
		// in that lane.
		float[] arrLanes = Scenes.mObstacles.Where(o => o.activeSelf).Select(o => o.transform.position.x).Distinct().ToArray();
		Assert.NotEmpty(arrLanes);
		Assert.All(arrLanes, x => Assert.True(x < Scenes.mPlayers[3].transform.position.x));
	}

	[Fact]
	public void InfoHoldsPlayUntilATapOnTheFirstLaunchOnly()
	{
		// With CoreInit left unset, this counts as a first launch. The Info screen then holds
		// play, so no obstacles appear in 5 s.
		Launch(true);
		Run("wait 0.6");
		Run("click Twins");
		string strView = Run("wait 5");
		Assert.Contains("screen Info: TAP A LANE TO JUMP\nlane 1: player 0.0, obstacles none\nlane 2: player 0.0, obstacles none", strView);
		Run("tap 0.5 0.5");
		Assert.Contains("screen GameplayHUD", Run("wait 1"));
		Assert.Contains("obstacles 3", Run("wait 4"));

		// Launch(true) again, but the game remembers that Info was shown, so play starts with no
		// Info screen.
		Launch(true);
		Run("wait 0.6");
		Run("click Twins");
		Assert.DoesNotContain("Info", Run("wait 2"));
	}

	[Fact]
	public void ATapJumpsItsLanesPlayerOnceOnAFlippingArcAndShrinksItsShadow()
	{
		Play("Twins");
		// x 0.75 falls in the right half, which is lane index 1 of Twins.
		Assert.Contains("sound: Jump", Run("tap 0.75 0.5"));
		Run("wait 0.1");
		Assert.Equal(0f, Height(0));
		Assert.True(Height(1) > 2);
		Assert.True(Scenes.mPlayers[1].transform.eulerAngles.x > 0);
		// Shadow names count from 1, so Shadow2 belongs to the player that jumped.
		Assert.True(GameObject.Find("Shadow2").transform.localScale.x < 0.8f);
		Assert.Equal(1f, GameObject.Find("Shadow1").transform.localScale.x);

		// A tap mid-jump does not start it again: the jump ends 32 frames after the first tap.
		Run("tap 0.75 0.5");
		// Had the second tap restarted the jump, lane 1 would still be in the air here.
		Run("wait 0.4");
		Assert.True(Height(1) < 0.1f);
	}

	[Fact]
	public void InQuadsEachLaneAnswersItsOwnTaps()
	{
		Play("Quads");
		// x 0.1, 0.4, 0.6 and 0.9 land in quarters 0, 1, 2 and 3, one tap per lane.
		string[] arrTaps = { "tap 0.1 0.5", "tap 0.4 0.5", "tap 0.6 0.5", "tap 0.9 0.5" };
		for(int i = 0; i < 4; i++)
		{
			Run(arrTaps[i]);
			for(int j = 0; j < 4; j++)
			{
				Assert.Equal(i == j, Height(j) > 0.1f);
			}
			// Lets the previous jump land, so only the newly tapped lane reads as airborne.
			Run("wait 0.6");
		}
	}

	[Fact]
	public void PassingScoresAHitEndsTheRoundAndTheBestIsKeptForThatModeAcrossLaunches()
	{
		Play("Twins");
		DodgeUntil("sound: Point", 2);
		// Score 01, best still 00, since the preferences file starts empty.
		Assert.Contains("screen GameplayHUD: 01 00", Host.View());
		// Obstacles that have passed well behind the players (z below -5) are no longer active.
		Assert.DoesNotContain(Scenes.mObstacles, o => o.activeSelf && o.transform.position.z < -5);

		// No more jumps: the first obstacle to come hits.
		DodgeUntil("sound: Slap", 0);
		string strOut = mOutput.ToString();
		Assert.NotNull(GameObject.Find("Blast"));
		Assert.DoesNotContain(Scenes.mObstacles, o => o.activeSelf);
		// Taken before the round ends, in the same two-digit form the GameOver screen prints.
		string strScore = Handler.GetScore().ToString("00");
		strOut += Run("wait 6");
		Assert.Contains("eREQ_SUBMIT_SCORE, 1, " + Handler.GetScore(), strOut);
		Assert.Contains("screen GameOver: SCORE: " + strScore + " BEST: " + strScore, strOut);
		Assert.Contains("eREQ_SHOW_FULL_SCREEN_AD", strOut);

		Assert.Contains("screen MainMenu", Run("click Home") + Run("wait 1"));
		Run("click Triplets");
		// Each mode keeps its own best, so Triplets shows 00 after the Twins round.
		Assert.Contains("SCORE: 00 BEST: 00", Run("wait 11"));

		Launch();
		Run("wait 0.6");
		Run("click Twins");
		// Relaunching reloads scene 1 but keeps the same preferences file, so the Twins best
		// remains.
		Assert.Contains("SCORE: 00 BEST: " + strScore, Run("wait 11"));
	}

	[Fact]
	public void GameOverRestartsTheModeAndSharesOrShowsTheLeaderboard()
	{
		Play("Triplets");
		// 11 s with no taps ends the round by a hit.
		Run("wait 11");
		Assert.Contains("Can u beat my Score in Triplets Mode?", Run("click Share"));
		Assert.Contains("eREQ_SHOW_SCORE", Run("click Gamecenter"));
		Run("click Restart");
		string strView = Run("wait 1");
		Assert.Contains("screen GameplayHUD: 00 00", strView);
		Assert.Contains("lane 3: player 0.0", strView);
		Assert.DoesNotContain("hit", strView);
	}

	[Fact]
	public void PauseFreezesPlayWithoutAJumpAndResumeGoesOn()
	{
		Play("Twins");
		Run("wait 4");
		// Pressing the Pause button counts as no lane tap, so nothing jumps.
		Assert.DoesNotContain("Jump", Run("click Pause"));
		Assert.Equal(0f, Height(0));
		string strFrozen = Run("wait 1");
		Vector2 vGround = Scenes.mGroundMaterial.GetTextureOffset("_MainTex");
		Assert.Contains("screen PausePop: [Resume] [Home]", strFrozen);
		// While paused, repeated waits print the same view and the ground texture stops scrolling.
		Assert.Equal(strFrozen, Run("wait 1"));
		Assert.Equal(vGround.y, Scenes.mGroundMaterial.GetTextureOffset("_MainTex").y);

		Run("click Resume");
		// Compares the text after the first "lane" marker, which moves again once play resumes.
		Assert.NotEqual(strFrozen.Split("lane")[1], Run("wait 0.1").Split("lane")[1]);
		Assert.NotEqual(vGround.y, Scenes.mGroundMaterial.GetTextureOffset("_MainTex").y);
		Run("wait 1");
		Run("click Pause");
		Run("wait 1");
		Run("click Home");
		Assert.Contains("screen MainMenu", Run("wait 1"));
	}

	[Fact]
	public void TheSoundButtonMutesAndUnmutesEffectsAndMusic()
	{
		Launch();
		Run("wait 0.6");
		Assert.Contains("sound: Click", Run("click Sound"));
		Assert.True(Handler._SoundHandlerMusic.audio.mute);
		string strOut = Run("click Sound");
		// Unmuting plays no click but starts the background music again.
		Assert.DoesNotContain("sound: Click", strOut);
		Assert.Contains("music: Background", strOut);
		Assert.False(Handler._SoundHandlerMusic.audio.mute);
	}

	[Fact]
	public void TheFadeClearsAndGoesAway()
	{
		Launch();
		Run("wait 0.2");
		// About halfway through the fade at 0.2 s; by 0.6 s the object is gone.
		Assert.InRange(GameObject.Find("Fade").GetComponent<SpriteRenderer>().color.a, 0.4f, 0.6f);
		Run("wait 0.4");
		Assert.Null(GameObject.Find("Fade"));
	}
}
