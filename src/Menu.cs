/*
 * Base for menu components: Start runs init, which plays EntryAnim by default, and Update runs
 * UpdateMenu each frame, and subclasses override these hooks. A count of pending actions, once it
 * returns to zero, makes the parent's Menu check whether its animations are complete.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
	private int _iActionCount = 0;
	public static MenuButtonState eMenuBtnState;
	
	// Use this for initialization
	void Start ()
	{
		init();	
	}
	
	public virtual void init()
	{
		EntryAnim();
	}
	
	public virtual void ButtonClickedName(string strButtonName)
	{
	
	}
	// Update is called once per frame
	void Update ()
	{
		UpdateMenu();
	}

	public virtual void UpdateMenu()
	{
	
	}
	
	public virtual void EntryAnim()
	{
	
	}

	public virtual void StayAnim()
	{
	
	}
	
	public virtual void ExitAnim()
	{
	
	}
	
	public virtual void SetActionCount(int val)
	{
		_iActionCount += val;		//note that val can be 0, -1, +1 only.
		if(_iActionCount == 0)
		{
			// Requires a parent that holds a Menu component.
			gameObject.transform.parent.GetComponent<Menu>().CheckAnimComplete();
		}
	}
	
	public virtual void CheckAnimComplete()
	{
	
	}
	
	public int GetActionCount()
	{
		return _iActionCount;
	}
}
