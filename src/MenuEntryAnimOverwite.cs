/*
 * An entry animation that ignores the inspector end values: it moves to the origin and scales to
 * 0.5, both adjusted for the screen ratio, and hands the move (duration 1) and the scale (duration
 * 0.5) to an ActionSequence.
 */
using UnityEngine;

public class MenuEntryAnimOverwite : MenuEntryAnimation {
	public override void EntryAnim()
	{
		_vEndPos = Vector3.zero;
        _vEndScale = new Vector3(0.5f, 0.5f, 0.5f);

		// Start already scaled the start values; only the new end values take the factor here.
		if(_bAdjustSizeAccordingToScreen)
		{
			// At a 16:9 screen the factor is 1.333, which gives an end scale of about (0.667,
			// 0.667, 0.5).
			_vEndScale.x*=mfResolutionFactor;
			_vEndScale.y*=mfResolutionFactor;
		}
		if(_bAdjustPositionAccordingToScreen)
		{
			_vEndPos.x*=mfResolutionFactor;
		}
		
        gameObject.transform.position = _vStartPos;
        gameObject.transform.localScale = _vStartScale;
		
        ActionMoveTo action1 = ActionMoveTo.create(gameObject, gameObject, _vEndPos ,1f, null );
        ActionScaleTo action2 = ActionScaleTo.create(gameObject, gameObject , _vEndScale , 0.5f);

        ActionSequence Sequence = ActionSequence.create(gameObject , 
		new ActionBase[]{action1 , action2});

		Sequence.startAction();
        
		
	}	
}
