using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The game's two scenes, built in code with only the objects and fields that the scripts use, as
/// the editor would have saved them. There is no art: sprites and materials are blank.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Kept for the tests to reach the built objects; each call to Game sets them anew.
	/// </summary>
	public static Camera[] mLaneCameras;
	public static Camera mGUICamera;
	public static Player[] mPlayers;
	public static List<GameObject> mObstacles;
	public static Material mGroundMaterial;

	public static void Splash()
	{
		Make("Splash", null, Vector3.zero).AddComponent<loading>();
	}

	public static void Game()
	{
		GameObject goHandler = Make("Handler", null, Vector3.zero);
		GameHandler cHandler = goHandler.AddComponent<GameHandler>();
		cHandler._Inputs = goHandler.AddComponent<Inputs>();
		cHandler._ScoreData = goHandler.AddComponent<PlayerPrefData>();
		// Clips are blank and carry only the names they are played by, such as Click.
		cHandler._SoundHandler = Sound("Sound", new[] { "Click", "Jump", "Slap", "Point" }, new string[0]);
		cHandler._SoundHandlerMusic = Sound("Music", new string[0], new[] { "Background" });

		mLaneCameras = new Camera[4];
		for(int i = 0; i < 4; i++)
		{
			// Each lane camera sits 2 above and 6 behind its lane's player: lane 1 at x 20, lane 4
			// at x 80.
			mLaneCameras[i] = Make("LaneCamera" + (i + 1), null, new Vector3(20 * (i + 1), 2, -6)).AddComponent<Camera>();
		}
		mLaneCameras[0].gameObject.tag = "MainCamera";
		mLaneCameras[0].gameObject.AddComponent<MainCamera>();
		cHandler._Camera = mLaneCameras;
		mGUICamera = Make("GUICamera", null, new Vector3(0, 0, -10)).AddComponent<Camera>();
		mGUICamera.orthographic = true;

		BorderHandler cBorders = Make("Borders", null, Vector3.zero).AddComponent<BorderHandler>();
		// Dividers are laid out against this camera; in Triplets they land at viewport x 1/3 and
		// 2/3.
		cBorders._GUICamera = mGUICamera;
		// Three dividers serve four lanes at most; with fewer lanes the extra ones are turned off.
		cBorders._Border = new[] { Make("Divider1", null, Vector3.zero), Make("Divider2", null, Vector3.zero), Make("Divider3", null, Vector3.zero) };
		cBorders._LeftBorder = Make("LeftBorder", null, Vector3.zero);
		cBorders._RightBorder = Make("RightBorder", null, Vector3.zero);
		cHandler._BorderHandler = cBorders;

		// The lanes lie far apart in x, so each lane's obstacles meet its own player only.
		GameObject goBlast = Make("Blast", null, Vector3.zero);
		goBlast.AddComponent<Rigidbody>();
		goBlast.AddComponent<Blast>();
		Engine.MakePrefab(goBlast);
		PlayerHandler cPlayers = Make("Players", null, Vector3.zero).AddComponent<PlayerHandler>();
		mPlayers = new Player[4];
		for(int i = 0; i < 4; i++)
		{
			GameObject goPlayer = Make("Player" + (i + 1), null, new Vector3(20 * (i + 1), 0, 0));
			goPlayer.AddComponent<Collider>();
			mPlayers[i] = goPlayer.AddComponent<Player>();
			mPlayers[i]._Blast = goBlast;
			mPlayers[i]._PlayerHandler = cPlayers;
			// Half a unit under its player, at the same x.
			Make("Shadow" + (i + 1), null, new Vector3(20 * (i + 1), -0.5f, 0)).AddComponent<Shadow>()._Target = goPlayer.transform;
		}
		cPlayers._Player = mPlayers;
		cPlayers._Handler = cHandler;
		cHandler._PlayerHandler = cPlayers;
		cHandler._Inputs._PlayerHandler = cPlayers;
		cHandler._Inputs._Player = mPlayers[0];

		EnemiesHandler cEnemies = Make("Enemies", null, Vector3.zero).AddComponent<EnemiesHandler>();
		cEnemies._Handler = cHandler;
		// One camera layer per lane, 8 to 11, in lane order, beside a material per lane named
		// Lane1 to Lane4.
		cEnemies._CameraLayers = new[] { 8, 9, 10, 11 };
		cEnemies._EnemiesMat = Enumerable.Range(1, 4).Select(i => new Material { name = "Lane" + i }).ToArray();
		// Must exist before Pool runs, which adds each obstacle to it: four types of four make 16.
		mObstacles = new List<GameObject>();
		cEnemies._EnemyType1 = Pool(cEnemies, 1);
		cEnemies._EnemyType2 = Pool(cEnemies, 2);
		cEnemies._EnemyType3 = Pool(cEnemies, 3);
		cEnemies._EnemyType4 = Pool(cEnemies, 4);
		cEnemies._EnemyGeneration = new EnemyGeneration[4];
		for(int i = 0; i < 4; i++)
		{
			EnemyGeneration cGeneration = Make("Generation" + (i + 1), null, Vector3.zero).AddComponent<EnemyGeneration>();
			cGeneration._EnemiesHandler = cEnemies;
			cGeneration._EnemyGenerationDely = new Vector2(1.0f, 2.0f);
			cGeneration._Player = mPlayers[i].transform;
			cGeneration._PlayerMode = (ePlayer)i;
			cEnemies._EnemyGeneration[i] = cGeneration;
		}
		GameObject goGround = Make("Ground", null, new Vector3(0, -1, 0));
		// The ground material is kept so the pause test can read its scrolling texture offset.
		goGround.AddComponent<Renderer>().material = mGroundMaterial = new Material { name = "Ground" };
		UVScroll cScroll = goGround.AddComponent<UVScroll>();
		cScroll._IsDirectUpdate = true;
		cScroll.speedY = -0.5f;
		cEnemies._UVScroll = new[] { cScroll };
		cHandler._EnemiesHandler = cEnemies;

		GameObject goScreens = Make("ScreenManager", null, Vector3.zero);
		cHandler._ScreenManager = goScreens.AddComponent<MenuScreenManager>();
		goScreens.AddComponent<ScreenManagerHandler>()._goHandler = goHandler;
		// Screen objects are named as LoadScreen asks for them, such as "GameplayHUD" and
		// "MainMenu".
		cHandler._ScreenManager._arrUIMenuScreen = new[] { MainMenu(), GameplayHUD(), PausePop(), GameOver(), Info() };

		// Opaque black at z -1, in front of the rest; it fades out and is destroyed soon after
		// launch.
		GameObject goFade = Make("Fade", null, new Vector3(0, 0, -1));
		goFade.AddComponent<SpriteRenderer>().color = new Color(0, 0, 0, 1);
		goFade.AddComponent<Fade>();
	}

	static GameObject MainMenu()
	{
		GameObject goScreen = Make("MainMenu", null, Vector3.zero);
		goScreen.AddComponent<MainMenu>();
		Button(goScreen, "Twins", 0, 1.5f);
		Button(goScreen, "Triplets", 0, 0);
		Button(goScreen, "Quads", 0, -1.5f);
		Button(goScreen, "Sound", -5, -4);
		return Prefab(goScreen);
	}

	static GameObject GameplayHUD()
	{
		GameObject goScreen = Make("GameplayHUD", null, Vector3.zero);
		GameplayHUD cHUD = goScreen.AddComponent<GameplayHUD>();
		cHUD._textScore = Text(goScreen, "Score", 0, 4);
		cHUD._textBest = Text(goScreen, "Best", 5, 4);
		Button(goScreen, "Pause", -5, 4).AddComponent<PlayerPause>();
		return Prefab(goScreen);
	}

	static GameObject PausePop()
	{
		GameObject goScreen = Make("PausePop", null, Vector3.zero);
		goScreen.AddComponent<PausePop>();
		// PausePop acts on these exact names, "Resume" and "Home".
		Button(goScreen, "Resume", 0, 1);
		Button(goScreen, "Home", 0, -1);
		return Prefab(goScreen);
	}

	static GameObject GameOver()
	{
		GameObject goScreen = Make("GameOver", null, Vector3.zero);
		GameOver cGameOver = goScreen.AddComponent<GameOver>();
		cGameOver._Score = Text(goScreen, "Score", 0, 2);
		cGameOver._Best = Text(goScreen, "Best", 0, 1);
		Button(goScreen, "Restart", -4, -1);
		Button(goScreen, "Home", 0, -1);
		Button(goScreen, "Share", 4, -1);
		Button(goScreen, "Gamecenter", 0, -3);
		return Prefab(goScreen);
	}

	/// <summary>
	/// Its panel comes in by MenuEntryAnimOverwite: to the middle, then down to half its size.
	/// </summary>
	static GameObject Info()
	{
		GameObject goScreen = Make("Info", null, Vector3.zero);
		goScreen.AddComponent<Info>();
		GameObject goPanel = Make("Panel", goScreen.transform, Vector3.zero);
		goPanel.AddComponent<TextMesh>().text = "TAP A LANE TO JUMP";
		MenuEntryAnimOverwite cEntry = goPanel.AddComponent<MenuEntryAnimOverwite>();
		cEntry._bAdjustSizeAccordingToScreen = true;
		Animate(cEntry, new Vector3(0, -10, 0), Vector3.zero, 1, 1, Color.white, Color.white, 0);
		Animate(goPanel.AddComponent<MenuExitAnimation>(), Vector3.zero, new Vector3(0, -10, 0), 1, 1, Color.white, Color.white, 0.3f);
		return Prefab(goScreen);
	}

	static GameObject Prefab(GameObject pScreen)
	{
		Engine.MakePrefab(pScreen);
		return pScreen;
	}

	static TextMesh Text(GameObject pScreen, string pName, float pX, float pY)
	{
		GameObject goText = Make(pName, pScreen.transform, Vector3.zero);
		TextMesh cText = goText.AddComponent<TextMesh>();
		// Clear until its entry animation fades it in.
		cText.color = mcolClear;
		AddAnimations(goText, pX, pY);
		return cText;
	}

	static GameObject Button(GameObject pScreen, string pName, float pX, float pY)
	{
		GameObject goButton = Make(pName, pScreen.transform, Vector3.zero);
		goButton.AddComponent<SpriteRenderer>().color = mcolClear;
		// A 3 by 1 box is what a tap must land in.
		goButton.AddComponent<Collider>().size = new Vector3(3, 1, 1);
		// Ahead of the animations, so that it keeps the size the button is laid out at.
		goButton.AddComponent<MenuButton>();
		AddAnimations(goButton, pX, pY);
		return goButton;
	}

	static readonly Color mcolClear = new Color(1, 1, 1, 0);

	/// <summary>
	/// An item flies in from below, growing, turning upright and fading in, authored for 4:3; it
	/// leaves the same way. It is laid out turned and clear, where its entry starts.
	/// </summary>
	static void AddAnimations(GameObject pItem, float pX, float pY)
	{
		// Turned 90 degrees, matching where the entry rotation starts.
		pItem.transform.localEulerAngles = new Vector3(0, 0, 90);
		Vector3 vPlace = new Vector3(pX, pY, 0);
		Vector3 vAway = new Vector3(pX, pY - 10, 0);
		Animate(pItem.AddComponent<MenuEntryAnimation>(), vAway, vPlace, 0.5f, 1, mcolClear, Color.white, 0.5f);
		Animate(pItem.AddComponent<MenuExitAnimation>(), vPlace, vAway, 1, 0.5f, Color.white, mcolClear, 0.3f);
	}

	/// <summary>
	/// Sets an entry or an exit animation, which have the same fields: from one place, size and
	/// colour to another, turning from 90 degrees to upright or back.
	/// </summary>
	static void Animate(dynamic pAnimation, Vector3 pFrom, Vector3 pTo, float pFromScale, float pToScale, Color pFromColor, Color pToColor, float pSeconds)
	{
		// pAnimation is dynamic, so a field that either animation class lacks fails only when this
		// runs, as a binder error.
		pAnimation._bAdjustPositionAccordingToScreen = true;
		pAnimation._vStartPos = pFrom;
		pAnimation._vEndPos = pTo;
		pAnimation._vStartScale = Vector3.one * pFromScale;
		pAnimation._vEndScale = Vector3.one * pToScale;
		// The turn follows the scale: 0.5 to 1 turns 90 to 0, 1 to 0.5 turns 0 to 90, and equal
		// scales, as in Info, don't turn.
		pAnimation._vStartRotation = new Vector3(0, 0, pFromScale < pToScale ? 90 : 0);
		pAnimation._vEndRotation = new Vector3(0, 0, pFromScale > pToScale ? 90 : 0);
		pAnimation._colStartColor = pFromColor;
		pAnimation._colEndColor = pToColor;
		// One duration for moving, scaling, turning and colour.
		pAnimation._fMove = pAnimation._fScale = pAnimation._fRotate = pAnimation._fColorChange = pSeconds;
	}

	static SoundHandler Sound(string pName, string[] pEffects, string[] pMusic)
	{
		GameObject goSound = Make(pName, null, Vector3.zero);
		goSound.AddComponent<AudioSource>();
		SoundHandler cSound = goSound.AddComponent<SoundHandler>();
		cSound._AudioClip = pEffects.Select(n => new AudioClip { name = n }).ToArray();
		cSound._BgSounds = pMusic.Select(n => new AudioClip { name = n }).ToArray();
		return cSound;
	}

	static GameObject[] Pool(EnemiesHandler pHandler, int pType)
	{
		GameObject[] arrPool = new GameObject[4];
		for(int i = 0; i < arrPool.Length; i++)
		{
			arrPool[i] = Make("Obstacle" + pType, null, Vector3.zero);
			arrPool[i].tag = "enemies";
			arrPool[i].AddComponent<Collider>();
			arrPool[i].AddComponent<Renderer>();
			arrPool[i].AddComponent<Enemies>()._EnemiesHandler = pHandler;
			mObstacles.Add(arrPool[i]);
		}
		return arrPool;
	}

	static GameObject Make(string pName, Transform pParent, Vector3 pPosition)
	{
		GameObject go = new GameObject(pName);
		// Parent first, so the position is local to it; with no parent it is the world position.
		go.transform.parent = pParent;
		go.transform.localPosition = pPosition;
		return go;
	}
}
