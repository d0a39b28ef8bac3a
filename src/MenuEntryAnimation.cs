/*
 * An entry animation driven by inspector values. Start can stretch the scale and the x position by
 * the screen's width-to-height ratio relative to 4:3, then calls init, which plays EntryAnim.
 * EntryAnim snaps position and scale to their start values and runs the move, scale, rotate and
 * colour changes together through an ActionSpawn, each with its own duration.
 */
using UnityEngine;


public class MenuEntryAnimation : Menu {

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
		// For 1920x1080 the ratio is 1.778, so the factor is 1.778 / 1.333 = 1.333; a 4:3 screen
		// gives a factor of 1 and leaves the values unchanged.
		mfResolutionFactor = mfCurrentScreenRatio/mfDefaultRatio;
		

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
		// init runs last so that the animation starts from the already adjusted values.
		base.init();
	}

	public override void EntryAnim()
	{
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
