using UnityEngine;

/// <summary>
/// Takes the colour on a 0 to 255 scale and changes the target's SpriteRenderer or, failing that,
/// its TextMesh.
/// </summary>
public class ActionChangeColorTo : ActionBase {

	private Color mcolFrom;
	private Color mcolTo;
	private SpriteRenderer mSprite;
	private TextMesh mText;

	public static ActionChangeColorTo create(GameObject pOwner, GameObject pTarget, Color pColor, float pDuration)
	{
		ActionChangeColorTo cAction = attach<ActionChangeColorTo>(pOwner, pTarget, pDuration);
		cAction.mcolTo = pColor / 255;
		return cAction;
	}

	protected override void begin()
	{
		mSprite = mgoTarget.GetComponent<SpriteRenderer>();
		mText = mgoTarget.GetComponent<TextMesh>();
		mcolFrom = mSprite != null ? mSprite.color : mText != null ? mText.color : mcolTo;
	}

	protected override void apply(float pProgress)
	{
		Color colCurrent = Color.Lerp(mcolFrom, mcolTo, pProgress);
		if(mSprite != null)
		{
			mSprite.color = colCurrent;
		}
		else if(mText != null)
		{
			mText.color = colCurrent;
		}
	}
}
