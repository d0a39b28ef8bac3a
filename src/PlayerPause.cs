/*
 * A click on this object, unless the game is over, flags Inputs to skip the jump from the next
 * starting touch.
 */
using UnityEngine;

public class PlayerPause : MonoBehaviour {

	GameObject handler;

	// Use this for initialization
	void Start () {
	
		handler = MenuScreenManager.Instance.GetGameObject ().GetComponent <ScreenManagerHandler> ()._goHandler;
	}

	void OnMouseDown()
	{
		if(!handler.GetComponent<GameHandler>().mbIsGameOver)
		{
			handler.GetComponent<Inputs>().SetIsPauseButtonClicked(true);	
		}
	}
}
