using UnityEngine;

public class ActionMoveTo : ActionBase {

	private Vector3 mvFrom;
	private Vector3 mvTo;

	public static ActionMoveTo create(GameObject pOwner, GameObject pTarget, Vector3 pPosition, float pDuration, object pCallback)
	{
		ActionMoveTo cAction = attach<ActionMoveTo>(pOwner, pTarget, pDuration);
		cAction.mvTo = pPosition;
		return cAction;
	}

	protected override void begin()
	{
		// Read when the action starts, not in create, so it moves from wherever the target is by
		// then.
		mvFrom = mgoTarget.transform.position;
	}

	protected override void apply(float pProgress)
	{
		mgoTarget.transform.position = Vector3.Lerp(mvFrom, mvTo, pProgress);
	}
}
