/*
 * Exit counterpart of MenuEntryAnimation, with the same inspector fields and the same 4:3-based
 * adjustment in Start. Its Start doesn't call init, so nothing plays on its own; ExitAnim runs
 * only when it is called, as MenuItemManager.StartExitAnim does for each child.
 */
using UnityEngine;


public class MenuExitAnimation : Menu {

	public bool _bAdjustSizeAccordingToScreen;
	public bool _bAdjustPositionAccordingToScreen;
	private Vector3 mvScale;
	private Vector3 mvPosition;
	private float mfDefaultRatio;
	private float mfCurrentScreenRatio;
	private Vector3 mvObjPos;
	private Vector3 mvObjScale;
	public float mfResolutionFactor;

	public float _fMove;
	public float _fScale;
	public float _fRotate;
	public float _fColorChange;
	
	public Vector3 _vStartPos;
	public Vector3 _vEndPos;
	
	public Vector3 _vStartScale;
	public Vector3 _vEndScale;

	public Vector3 _vStartRotation;
	public Vector3 _vEndRotation;
	
	public Color _colStartColor;
	public Color _colEndColor;

	// Use this for initialization
	void Start () 
	{
		mfDefaultRatio = 4f/3f;
		mfCurrentScreenRatio = (float)Screen.width/Screen.height;
		mfResolutionFactor = mfCurrentScreenRatio/mfDefaultRatio;
		
		// Only x and y of scale and only x of position take the factor, and the other axes stay as
		// authored. For example, a start scale of (1,1,1) at a factor of 1.333 becomes
		// (1.333,1.333,1).
		if(_bAdjustSizeAccordingToScreen)
		{
			_vStartScale.x*=mfResolutionFactor;
			_vStartScale.y*=mfResolutionFactor;
			_vEndScale.x*=mfResolutionFactor;
			_vEndScale.y*=mfResolutionFactor;
		}
		if(_bAdjustPositionAccordingToScreen)
		{
			_vStartPos.x*=mfResolutionFactor;
			_vEndPos.x*=mfResolutionFactor;
		}
	}
	
	public override void ExitAnim()
	{


		// Position is set in world space, while scale is set locally.
		gameObject.transform.position = _vStartPos;
		gameObject.transform.localScale = _vStartScale;

		ActionBase[] array = new ActionBase[4];
		
		array[0] = ActionMoveTo.create(gameObject, gameObject, _vEndPos, _fMove, null);
		array[1] = ActionScaleTo.create(gameObject, gameObject, _vEndScale, _fScale);
		array[2] = ActionRotateTo.create(gameObject, gameObject, _vEndRotation, _fRotate);
		array[3] = ActionChangeColorTo.create (gameObject, gameObject, _colEndColor * 255, _fColorChange);
		
		ActionSpawn Spawn = ActionSpawn.create(gameObject, array);
		
		Spawn.startAction();
	}	
}
