using UnityEngine;

/// <summary>
/// The mode choice; gameplay stays frozen until a mode is picked here.
/// </summary>
public class MainMenu : MenuItemManager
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
		if(!mbAcceptClick)
			return;

		handler._SoundHandler.SetSfx ("Click");

		// The HUD is asked for first, so that on a first launch SetMode loads Info instead.
		if (strButtonName == "Twins")
		{
			MenuScreenManager.Instance.LoadScreen("GameplayHUD");
			handler.SetMode(eModes.TWO);
		}
		else if(strButtonName == "Triplets")
		{
			MenuScreenManager.Instance.LoadScreen("GameplayHUD");
			handler.SetMode(eModes.THREE);
		}
		else if(strButtonName == "Quads")
		{
			MenuScreenManager.Instance.LoadScreen("GameplayHUD");
			handler.SetMode(eModes.FOUR);
		}
		else if(strButtonName == "Sound")
		{
			bool bMute = !handler._SoundHandler.audio.mute;
			handler._SoundHandler.SetMute(bMute);
			handler._SoundHandlerMusic.SetMute(bMute);
		}
	}

	override public void OnEntryAnimCompleted()
	{
		mbAcceptClick = true;
	}
}
