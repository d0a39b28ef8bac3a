/*
 * Game-over screen. On start it saves the run as the mode's best if it beats it, shows the score
 * and best padded to two digits, and submits the score externally. Buttons are ignored until the
 * entry animation ends. After that they restart play, return to the menu, share a message naming
 * the mode, or send the show-score request.
 */
using UnityEngine;

public class GameOver : MenuItemManager
{
	bool mbAcceptClick = false;
	GameHandler handler;
	public TextMesh _Score;
	public TextMesh _Best;

	void Start () {

		handler = MenuScreenManager.Instance.GetGameObject ().GetComponent <ScreenManagerHandler> ()._goHandler.GetComponent <GameHandler> ();
		
		// Saving before reading means the best shown already includes this run.
		handler._ScoreData.SetBestScore (handler.GetCurrentMode(), handler.GetScore ());

		int iScore = handler.GetScore ();
		int iBestScore = handler._ScoreData.GetBestScore (handler.GetCurrentMode());
		string strScore = iScore <= 9 ? "0" + iScore.ToString() : iScore.ToString();
		string strBestScore = iBestScore <= 9 ? "0" + iBestScore.ToString() : iBestScore.ToString();
		_Score.text = "SCORE: " + strScore;
		_Best.text = "BEST: " + strBestScore;
		
		int iMode = (int)handler.GetCurrentMode();
		ExternalHandler.Instance.SendRequest (externalRequestType.eREQ_SUBMIT_SCORE, (iMode - 1).ToString (), iScore.ToString ());

		mbAcceptClick = false;

		base.init ();
	}
	
	override public void ButtonClickedName(string strButtonName)
	{
		if(!mbAcceptClick)
			return;
		
		handler._SoundHandler.SetSfx ("Click");
		


		if (strButtonName == "Restart")
		{
			handler.SetRestart();
			MenuScreenManager.Instance.LoadScreen("GameplayHUD");
		}
		else if(strButtonName == "Home")
		{
			handler.SetMenu ();
			MenuScreenManager.Instance.LoadScreen("MainMenu");
		}
		else if(strButtonName == "Share")
		{
			// For a score of 12 in THREE mode, the text reads Score: 12, then a newline, then Can
			// u beat my Score in Triplets Mode?
			string strShareText = "Score: " + handler.GetScore() + "\n Can u beat my Score in ";
			switch (handler.GetCurrentMode ())
			{
				case eModes.TWO:
					strShareText += "Twins Mode?";
					break;
				case eModes.THREE:
					strShareText += "Triplets Mode?";
					break;
				case eModes.FOUR:
					strShareText += "Quads Mode?";
					break;
			}
			ExternalHandler.Instance.SendRequest (externalRequestType.eREQ_SHARE, string.Empty, strShareText);
		}
		else if(strButtonName == "Gamecenter")
		{
			ExternalHandler.Instance.SendRequest (externalRequestType.eREQ_SHOW_SCORE, null, null);
		}
	}
	
	override public void OnEntryAnimCompleted()
	{
		ExternalHandler.Instance.SendRequest (externalRequestType.eREQ_SHOW_FULL_SCREEN_AD, null, null);
		// Clicks become live only after the full-screen ad request has been sent.
		mbAcceptClick = true;
	}
	
	override public void OnExitAnimCompleted()
	{
		base.OnExitAnimCompleted();
	}
}
