using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as example/ does, with preferences of its own, and reads what it prints.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly TextWriter mStandardOut = Console.Out;
	protected readonly StringWriter mOutput = new StringWriter();

	protected GameTest()
	{
		PlayerPrefs.path = Path.GetTempFileName();
		UnityEngine.Random.seed = 1;
		Console.SetOut(mOutput);
		Host.Start();
	}

	public void Dispose()
	{
		Console.SetOut(mStandardOut);
		File.Delete(PlayerPrefs.path);
	}

	/// <summary>Scene 1, as on a later launch unless asked for the first one.</summary>
	protected void Launch(bool pFirstLaunch = false)
	{
		if(!pFirstLaunch)
			PlayerPrefs.SetInt("CoreInit", 1);
		Application.LoadLevel(1);
		Engine.Frame();
	}

	/// <summary>Runs a command and returns what it printed.</summary>
	protected string Run(string pCommand)
	{
		mOutput.GetStringBuilder().Clear();
		Host.Run(pCommand);
		return mOutput.ToString();
	}

	/// <summary>From the main menu into play in a mode: Twins, Triplets or Quads.</summary>
	protected void Play(string pMode)
	{
		Launch();
		Run("wait 0.6");
		Run("click " + pMode);
		Run("wait 1");
	}

	/// <summary>
	/// Plays until something prints the text, jumping each lane's player over the obstacle that
	/// comes to it.
	/// </summary>
	protected void DodgeUntil(string pText, int pLanes)
	{
		mOutput.GetStringBuilder().Clear();
		for(int i = 0; i < 900 && !mOutput.ToString().Contains(pText); i++)
		{
			int iLane = Array.FindIndex(Scenes.mPlayers, p => p.transform.position.y < 0.1f && Scenes.mObstacles.Any(o =>
				o.activeSelf && o.transform.position.x == p.transform.position.x && o.transform.position.z > 1.6f && o.transform.position.z < 2.6f));
			if(iLane >= 0 && iLane < pLanes)
				Host.Press(new Vector2((iLane + 0.5f) / pLanes * UnityEngine.Screen.width, 360));
			else
				Engine.Frame();
		}
	}

	protected static GameObject Screen(string pName)
	{
		return MenuScreenManager.Instance.mgoUIList.FirstOrDefault(s => s.name == pName);
	}

	protected static GameObject Item(string pScreen, string pName)
	{
		return Screen(pScreen).transform.Cast<Transform>().First(t => t.gameObject.name == pName).gameObject;
	}
}
