/*
 * First-run help screen shown by GameHandler.CoreInitCall. Any primary mouse button press, even
 * before the entry animation ends, switches to the gameplay HUD and unpauses play. Its buttons
 * only play the click sound.
 */
using UnityEngine;

public class Info : MenuItemManager
{
	bool mbAcceptClick = false;
	GameHandler handler;
	// Use this for initialization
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
	}
	
	override public void OnEntryAnimCompleted()
	{
		mbAcceptClick = true;
	}
	
	override public void OnExitAnimCompleted()
	{
		base.OnExitAnimCompleted();
	}

	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			MenuScreenManager.Instance.LoadScreen("GameplayHUD");
			handler.CoreInitClose();
		}
	}
}
