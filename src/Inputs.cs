/*
 * Turns touches that begin on screen into jumps for the player whose lane was touched, while play
 * is unpaused. A flag set by the pause button swallows the next starting touch, so that tap is not
 * also read as a jump.
 */
using UnityEngine;

public class Inputs : MonoBehaviour {

	public Player _Player;

	private Camera mCamera;
	private Vector3 mvTouchPos = Vector3.zero;
	public PlayerHandler _PlayerHandler;
	private bool IsMobileDevice;
	private bool mbIsPause;
	private eModes meCurrentMode = eModes.TWO;
	private bool mbIsPAuseBtnClicked;

	void Awake()
	{
		mCamera = Camera.main;
		IsMobileDevice =  true;
	}
	public void SetIsPauseButtonClicked(bool pState)
	{
		mbIsPAuseBtnClicked = pState;
	}
	public void SetPause(bool pState)
	{
		mbIsPause = pState;
	}
	public void SetMode(eModes pModes)
	{
		meCurrentMode = pModes;
	}
	void Update () {

		if(IsMobileDevice && !mbIsPause)
		{
			int iTouches = Input.touchCount;
			for(int i = 0; i < iTouches; i++)
			{
				Touch tTouch = Input.GetTouch(i);
				TouchPhase  eTouchPhase = tTouch.phase;
				switch(eTouchPhase)
				{
				case TouchPhase.Began:
					if(mbIsPAuseBtnClicked)
					{
						mbIsPAuseBtnClicked = false;
						// Returning leaves Update, so any further touches in this frame are
						// skipped too.
						return;
					}
							
					mvTouchPos = tTouch.position;
					if(meCurrentMode == eModes.FOUR)
					{

						Vector2 vTouchPos = mCamera.ScreenToViewportPoint(mvTouchPos);
						// The integer part of the viewport x becomes the index, plus 2 when the
						// integer part of y is nonzero; a point at viewport (1.2, 1.5) gives 1 + 2
						// = 3.
						int posX = (int)vTouchPos.x;
						int posY = (int)vTouchPos.y != 0 ? 2 : 0 ;
						_PlayerHandler.SetJump((ePlayer)(posX + posY));
					}
					else
					{

						Vector3 vTouchPos = mCamera.ScreenToViewportPoint(mvTouchPos);
						int iTouchIndex = (int)vTouchPos.x;
						_PlayerHandler.SetJump((ePlayer)iTouchIndex);
					}

					break;
				}
			}
		}
		else
		{
			if(!mbIsPause)
			{
				if(Input.GetMouseButtonDown(0))
				{
					mvTouchPos = Input.mousePosition;

					if(mbIsPAuseBtnClicked)
					{
						mbIsPAuseBtnClicked = false;
						return;
					}

					int iTouchIndex = (int)mCamera.ScreenToViewportPoint(mvTouchPos).x;
				
					_PlayerHandler.SetJump((ePlayer)iTouchIndex);
				}
			}
		}
	}


}
