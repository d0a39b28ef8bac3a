using UnityEngine;

public class PausePop : MenuItemManager
{
	bool mbAcceptClick = false;
	GameHandler handler;

	void Start () {

		handler = MenuScreenManager.Instance.GetGameObject ().GetComponent <ScreenManagerHandler> ()._goHandler.GetComponent <GameHandler> ();
		mbAcceptClick = false;

		base.init ();
	}

	override public void ButtonClickedName(string strButtonName)
	{
		// Clicks are ignored until the entry animation ends, which sets this in
		// OnEntryAnimCompleted.
		if(!mbAcceptClick)
			return;

		handler._SoundHandler.SetSfx ("Click");

		if (strButtonName == "Resume")
		{
			MenuScreenManager.Instance.LoadScreen("GameplayHUD");
			handler.SetPause(false);
		}
		else if(strButtonName == "Home")
		{
			handler.SetMenu ();
			MenuScreenManager.Instance.LoadScreen("MainMenu");
		}
	}

	override public void OnEntryAnimCompleted()
	{
		mbAcceptClick = true;
	}
}
