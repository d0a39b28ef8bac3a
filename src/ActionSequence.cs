using UnityEngine;

/// <summary>
/// Runs its actions one after another.
/// </summary>
public class ActionSequence : ActionBase {

	private ActionBase[] marrActions;
	private int miCurrent;

	public static ActionSequence create(GameObject pOwner, ActionBase[] pActions)
	{
		ActionSequence cAction = attach<ActionSequence>(pOwner, pOwner, 0);
		cAction.marrActions = pActions;
		return cAction;
	}

	protected override void begin()
	{
		miCurrent = 0;
		// An empty array fails here; a sequence needs at least one action.
		marrActions[0].run();
	}

	protected override void step()
	{
		if(marrActions[miCurrent].meState != ActionState.ActionCompleted)
			return;

		// The next action starts in the same step the previous one is seen complete.
		miCurrent++;
		if(miCurrent < marrActions.Length)
		{
			marrActions[miCurrent].run();
		}
		else
		{
			finish();
		}
	}
}
