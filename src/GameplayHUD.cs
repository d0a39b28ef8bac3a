/*
 * In-play HUD. It shows the current mode's best score and hands its score text to the GameHandler,
 * which updates that text as points arrive. The pause button works only once the entry animation
 * has finished and the top banner ad has been requested.
 */
using UnityEngine;

public class GameplayHUD : MenuItemManager
{
	bool mbAcceptClick = false;
	GameObject handler;
	public TextMesh _textScore;
	public TextMesh _textBest;

	private GameHandler _HandlerSrp;

	// Use this for initialization
	void Start () {
		
		handler = MenuScreenManager.Instance.GetGameObject ().GetComponent <ScreenManagerHandler> ()._goHandler;
		mbAcceptClick = false;
		
		base.init ();


		_HandlerSrp = handler.GetComponent <GameHandler> ();
		
		int iScore = _HandlerSrp._ScoreData.GetBestScore (_HandlerSrp.GetCurrentMode());
		
		_textBest.text = iScore <= 9 ? "0" + iScore.ToString() : iScore.ToString();

		_HandlerSrp._ScoreText = _textScore;
		// Adding zero leaves the score unchanged and only redraws the newly bound text with the
		// current score.
		_HandlerSrp.SetScore (0);
	}
	
	override public void ButtonClickedName(string strButtonName)
	{
		if(!mbAcceptClick)
			return;
		
		_HandlerSrp._SoundHandler.SetSfx ("Click");
		
		
		
		if (strButtonName == "Pause")
		{
			handler.GetComponent <GameHandler>().SetOnClickPauseButton ();
		}
	}
	
	override public void OnEntryAnimCompleted()
	{
		ExternalHandler.Instance.SendRequest(externalRequestType.eREQ_SHOW_BANNER_TOP_AD, null, null);
		mbAcceptClick = true;
	}
	
	override public void OnExitAnimCompleted()
	{
		base.OnExitAnimCompleted();
	}
}
