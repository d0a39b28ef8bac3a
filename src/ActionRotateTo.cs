using UnityEngine;

public class ActionRotateTo : ActionBase {

	private Vector3 mvFrom;
	private Vector3 mvTo;

	public static ActionRotateTo create(GameObject pOwner, GameObject pTarget, Vector3 pEuler, float pDuration)
	{
		ActionRotateTo cAction = attach<ActionRotateTo>(pOwner, pTarget, pDuration);
		cAction.mvTo = pEuler;
		return cAction;
	}

	protected override void begin()
	{
		mvFrom = mgoTarget.transform.eulerAngles;
	}

	protected override void apply(float pProgress)
	{
		// Euler angles are blended one by one, so 350 to 10 turns 340 degrees back, not 20
		// forward.
		mgoTarget.transform.eulerAngles = Vector3.Lerp(mvFrom, mvTo, pProgress);
	}
}
