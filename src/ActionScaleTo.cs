using UnityEngine;

public class ActionScaleTo : ActionBase {

	private Vector3 mvFrom;
	private Vector3 mvTo;

	public static ActionScaleTo create(GameObject pOwner, GameObject pTarget, Vector3 pScale, float pDuration)
	{
		ActionScaleTo cAction = attach<ActionScaleTo>(pOwner, pTarget, pDuration);
		cAction.mvTo = pScale;
		return cAction;
	}

	protected override void begin()
	{
		// Local scale: a parent's scale still applies on top.
		mvFrom = mgoTarget.transform.localScale;
	}

	protected override void apply(float pProgress)
	{
		mgoTarget.transform.localScale = Vector3.Lerp(mvFrom, mvTo, pProgress);
	}
}
