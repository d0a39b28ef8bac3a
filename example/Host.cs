using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: does the Unity player's part, and no more. It runs the game's two scenes at 60 frames
/// a second on a 1280 by 720 phone screen and reads a player's commands, one a line:
/// wait S, tap X Y (fractions of the screen from the bottom left), click NAME.
/// </summary>
public static class Host
{
	public static void Main()
	{
		Start();
		Console.WriteLine(View());
		string strLine;
		while((strLine = Console.ReadLine()) != null)
		{
			Run(strLine);
		}
	}

	public static void Start()
	{
		Screen.width = 1280;
		Screen.height = 720;
		Engine.Scenes = new Action[] { Scenes.Splash, Scenes.Game };
		Application.LoadLevel(0);
		Engine.Frame();
	}

	/// <summary>Runs one command, then prints what a player sees.</summary>
	public static void Run(string pLine)
	{
		string[] arrWords = pLine.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float[] arrNumbers = arrWords.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : float.NaN).ToArray();
		if(arrWords.Length == 0)
			return;
		if(arrWords[0] == "wait" && arrNumbers.Length == 1 && arrNumbers[0] >= 0)
		{
			Wait(arrNumbers[0]);
		}
		else if(arrWords[0] == "tap" && arrNumbers.Length == 2 && !arrNumbers.Any(float.IsNaN))
		{
			Press(new Vector2(arrNumbers[0] * Screen.width, arrNumbers[1] * Screen.height));
		}
		else if(arrWords[0] == "click" && arrWords.Length == 2)
		{
			GameObject goButton = FindButton(arrWords[1]);
			if(goButton == null)
			{
				Console.WriteLine("no button " + arrWords[1] + " on the screen");
				return;
			}
			Press(OnScreen(goButton));
		}
		else
		{
			Console.WriteLine("unknown command: " + pLine);
			return;
		}
		Console.WriteLine(View());
	}

	public static void Wait(float pSeconds)
	{
		for(int i = 0; i < Math.Round(pSeconds * 60); i++)
		{
			Engine.Frame();
		}
	}

	/// <summary>A finger touches for one frame and lifts on the next.</summary>
	public static void Press(Vector2 pPosition)
	{
		Input.Feed(pPosition, TouchPhase.Began);
		Engine.Frame();
		Input.Feed(pPosition, TouchPhase.Ended);
		Engine.Frame();
	}

	/// <summary>Where a screen's item stands on the screen, through the GUI camera.</summary>
	public static Vector2 OnScreen(GameObject pItem)
	{
		Vector3 vViewport = Scenes.mGUICamera.WorldToViewportPoint(pItem.transform.position);
		return new Vector2(vViewport.x * Screen.width, vViewport.y * Screen.height);
	}

	static GameObject FindButton(string pName)
	{
		if(Application.loadedLevel != 1 || MenuScreenManager.Instance == null)
			return null;
		return MenuScreenManager.Instance.mgoUIList
			.SelectMany(s => s.transform.Cast<Transform>())
			.Select(t => t.gameObject)
			.FirstOrDefault(go => go.name == pName && go.activeInHierarchy && go.GetComponent<MenuButton>() != null);
	}

	/// <summary>
	/// Each screen that is up, with its texts and [buttons]; in play, each lane's player height and
	/// how far ahead each obstacle in that lane is.
	/// </summary>
	public static string View()
	{
		if(Application.loadedLevel != 1 || MenuScreenManager.Instance == null)
			return "splash";
		string strView = "";
		foreach(GameObject goScreen in MenuScreenManager.Instance.mgoUIList)
		{
			strView += "screen " + goScreen.name + ":";
			foreach(Transform tItem in goScreen.transform)
			{
				TextMesh cText = tItem.GetComponent<TextMesh>();
				strView += cText != null ? " " + cText.text : "";
				strView += tItem.GetComponent<MenuButton>() != null ? " [" + tItem.gameObject.name + "]" : "";
			}
			strView += "\n";
		}
		if(MenuScreenManager.Instance.mgoUIList.Any(s => s.name == "MainMenu"))
			return strView.TrimEnd();
		for(int i = 0; i < Scenes.mLaneCameras.Length && Scenes.mLaneCameras[i].gameObject.activeSelf; i++)
		{
			Transform tPlayer = Scenes.mPlayers[i].transform;
			float[] arrAhead = Scenes.mObstacles
				.Where(o => o.activeSelf && o.transform.position.x == tPlayer.position.x)
				.Select(o => o.transform.position.z - tPlayer.position.z).OrderBy(z => z).ToArray();
			strView += "lane " + (i + 1) + ": player " + (tPlayer.gameObject.activeSelf ? F(tPlayer.position.y) : "hit")
				+ ", obstacles " + (arrAhead.Length == 0 ? "none" : string.Join(" ", arrAhead.Select(F))) + "\n";
		}
		return strView.TrimEnd();
	}

	static string F(float pValue)
	{
		return pValue.ToString("0.0", CultureInfo.InvariantCulture);
	}
}
