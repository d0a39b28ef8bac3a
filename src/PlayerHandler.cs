/*
 * Forwards pause to every player and jump requests to one player by index; it plays the jump sound
 * even if that player is mid-jump.
 */
using UnityEngine;

public class PlayerHandler : MonoBehaviour {
	
	public Player[] _Player;
	public GameHandler _Handler;

	public void SetPause(bool pState)
	{
		for (int i = 0; i < _Player.Length; i++)
		{
			_Player[i].SetPause(pState);
		}
	}

	public void SetJump(ePlayer pWhichPlayer)
	{
		_Handler._SoundHandler.SetSfx("Jump");

		_Player[(int)pWhichPlayer].SetJump();
	}
}
