/*
 * Central game state. It pauses and resumes enemies, players and input together, lays out one
 * camera and lane per player for the chosen mode, and keeps the score and its two-digit display.
 * It also runs the restart, menu and game-over transitions. SetMode is the entry that starts play,
 * and on a first run it also shows the Info screen once.
 */
using UnityEngine;

public class GameHandler : MonoBehaviour {

	public EnemiesHandler _EnemiesHandler;
	public PlayerHandler _PlayerHandler;
	public BorderHandler _BorderHandler;
	public PlayerPrefData _ScoreData;
	public SoundHandler _SoundHandler;
	public SoundHandler _SoundHandlerMusic;
	public MenuScreenManager _ScreenManager;
	public Inputs _Inputs;
	public Camera[] _Camera;
	public eModes _InitModes;
	public TextMesh _ScoreText;

	public int _Score;

	[HideInInspector]
	public bool mbIsGameOver;
	private eModes meCurrentMode = eModes.TWO;
	[HideInInspector]
	public bool _CoreInit;

	void Awake()
	{
		Application.targetFrameRate = 60;
		// This is true only when the CoreInit key has never been saved, that is, on the first run.
		_CoreInit = !PlayerPrefs.HasKey ("CoreInit");
	}
	void Start () {
		// Initial Full screen Ad Display
		ExternalHandler.Instance.SendRequest (externalRequestType.eREQ_SHOW_FULL_SCREEN_AD, null, null);
		_SoundHandlerMusic.SetMusic (_SoundHandlerMusic._BgSounds[0].name);
		// Play stays paused until SetMode unpauses it.
		SetPause(true);
	}

	public void CoreInitCall ()
	{
		if(_CoreInit)
		{
			SetPause(true);
			_ScreenManager.LoadScreen ("Info");
			PlayerPrefs.SetInt("CoreInit", 1);
			_CoreInit = false;
		}
	}

	public void CoreInitClose ()
	{
		SetPause (false);
	}

	public void SetOnClickPauseButton()
	{
		if(!mbIsGameOver)
		{
			_ScreenManager.LoadScreen ("PausePop");
			SetPause(true);
		}
	}

	public void SetPause(bool pState)
	{
		_EnemiesHandler.SetPause (pState);
		_PlayerHandler.SetPause (pState);
		_Inputs.SetPause (pState);
	}

	public void SetRestart()
	{
		SetMode (meCurrentMode);
		ResetScore ();
		_EnemiesHandler.ResetAllEnimes ();
		for(int i =0; i < _PlayerHandler._Player.Length; i++)
		{
			_PlayerHandler._Player[i].Reset();
		}
	}

	public void SetMenu()
	{
		ResetScore ();
		SetPause (true);
		_EnemiesHandler.ResetAllEnimes ();
		for(int i =0; i < _PlayerHandler._Player.Length; i++)
		{
			_PlayerHandler._Player[i].Reset();

		}
	}

	public void SetGameOver()
	{
		// The score is not reset here, so the game-over screen can still read it.
		mbIsGameOver = true;
		SetPause (true);
		_EnemiesHandler.ResetAllEnimes ();
	}
	public void SetMode(eModes pModes)
	{
		mbIsGameOver = false;
		// Unpausing happens before CoreInitCall, which pauses again while the first-run Info
		// screen is shown.
		SetPause (false);
		ResetScore ();
		_BorderHandler.SetBorder ((int)pModes);
		meCurrentMode = pModes;
		ArrangeGamePlay (pModes);
		_Inputs.SetMode (pModes);
		_EnemiesHandler.SetEnemyGeneration (pModes);
		CoreInitCall();
	}

	private void ArrangeGamePlay(eModes pModes)
	{
		for(int i = 0; i < _Camera.Length; i++)
		{
			_Camera[i].gameObject.SetActive(false);
		}
	
		int iMode = (int)pModes;
		
		// With 3 players, each camera gets width 0.333 at x = 0, 0.333 and 0.667; _Camera needs at
		// least that many entries.
		float fLaneWidth = 1.0f / iMode;
	
		for(int i = 0; i < iMode; i++)
		{

			_Camera[i].gameObject.SetActive(true);
			Rect rTemp = _Camera[i].rect;
			rTemp.x = fLaneWidth * i;
			rTemp.width = fLaneWidth;
			_Camera[i].rect = rTemp;
		}
	}

	private void ResetScore()
	{
		_Score = 0;
	}

	public eModes GetCurrentMode()
	{
		return meCurrentMode;
	}

	public int GetScore()
	{
		return _Score;
	}
	public void SetScore(int pInc)
	{
		_Score+=pInc;

		// Pads to two digits: 0 shows 00, 7 shows 07 and 12 shows 12.
		if(_Score == 0)
		{
			if(_ScoreText != null)
				_ScoreText.text = "00";
		}
		else
		{
			if(_ScoreText != null)
				_ScoreText.text = _Score >= 10 ? _Score.ToString () : "0" + _Score.ToString ();
		}

	}
}
