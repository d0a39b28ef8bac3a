using UnityEngine;

/// <summary>
/// Runs its actions together and ends with the last of them.
/// </summary>
public class ActionSpawn : ActionBase {

	private ActionBase[] marrActions;

	public static ActionSpawn create(GameObject pOwner, ActionBase[] pActions)
	{
		ActionSpawn cAction = attach<ActionSpawn>(pOwner, pOwner, 0);
		cAction.marrActions = pActions;
		return cAction;
	}

	protected override void begin()
	{
		for(int i = 0; i < marrActions.Length; i++)
		{
			marrActions[i].run();
		}
	}

	protected override void step()
	{
		for(int i = 0; i < marrActions.Length; i++)
		{
			if(marrActions[i].meState != ActionState.ActionCompleted)
				return;
		}
		finish();
	}
}
