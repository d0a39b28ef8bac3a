using UnityEngine;

/// <summary>
/// An action changes its target evenly over its duration of game time (0: at once, on its first
/// frame). Started by itself, it counts as one on the owner's Menu until it ends; an owner with no
/// Menu is not counted.
/// </summary>
public class ActionBase : MonoBehaviour {

	protected GameObject mgoTarget;
	private GameObject mgoOwner;
	private float mfDuration;
	private float mfElapsed;
	private bool mbCounted;
	internal ActionState meState = ActionState.ActionNotStarted;

	protected static T attach<T>(GameObject pOwner, GameObject pTarget, float pDuration) where T : ActionBase, new()
	{
		T cAction = pOwner.AddComponent<T>();
		cAction.mgoOwner = pOwner;
		cAction.mgoTarget = pTarget;
		cAction.mfDuration = pDuration;
		return cAction;
	}

	public void startAction()
	{
		mbCounted = true;
		SetOwnerCount(1);
		run();
	}

	/// <summary>
	/// Starts without counting, as a part of a spawn or a sequence.
	/// </summary>
	internal void run()
	{
		meState = ActionState.ActionRunning;
		mfElapsed = 0;
		begin();
	}

	protected virtual void begin()
	{
	}

	protected virtual void apply(float pProgress)
	{
	}

	protected virtual void step()
	{
		mfElapsed += Time.deltaTime;
		float fProgress = mfDuration > 0 ? Mathf.Clamp01(mfElapsed / mfDuration) : 1;
		apply(fProgress);
		if(fProgress >= 1)
		{
			finish();
		}
	}

	protected void finish()
	{
		meState = ActionState.ActionCompleted;
		if(mbCounted)
		{
			SetOwnerCount(-1);
		}
	}

	private void SetOwnerCount(int pVal)
	{
		Menu cMenu = mgoOwner.GetComponent<Menu>();
		if(cMenu != null)
		{
			cMenu.SetActionCount(pVal);
		}
	}

	void Update()
	{
		if(meState == ActionState.ActionRunning)
		{
			step();
		}
	}
}
