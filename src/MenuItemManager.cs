/*
 * Parent of a menu screen's items. It lists its children, and each time a child's action count
 * returns to zero it checks whether every active child has finished. Once all have, it reports
 * entry completion or, after StartExitAnim, exit completion, which asks MenuScreenManager to
 * destroy the screen.
 */
using UnityEngine; 
using System.Collections.Generic;

public class MenuItemManager : Menu 
{
	public List<GameObject> _menuList = new List<GameObject>();
	bool mbExit=false;

	// Use this for initialization
	void Start () 
	{

	}

	public override void init()
	{
		AddMenuItemsToList();
    }

	void AddMenuItemsToList()
	{
		foreach(Transform child in gameObject.transform)
		{
			_menuList.Add(child.gameObject);
		}
	}
	
	public virtual void OnEntryAnimCompleted()
	{
	}

	public virtual void OnExitAnimCompleted()
	{
		MenuScreenManager.Instance.DestroyObjectCompletely(gameObject); 
	}

	public override void CheckAnimComplete()
	{
		// This stays 1 only if every active child has a count of zero.
		int tAllFinished = 1;
		
		foreach(GameObject anObject in _menuList)
		{
			// if object is not active then dont check it for animation completes.
			if(!anObject.activeSelf)
			{
				//do nothing
			}
			else
			{
				if(anObject.GetComponent<Menu>().GetActionCount () != 0)
				{
					tAllFinished = 0;
				}
			}
		}
		
		if(tAllFinished == 1)
		{
			if(!mbExit)
			{
				OnEntryAnimCompleted();
			}
			else
			{
				mbExit = false;
				OnExitAnimCompleted();
			}
		}		
	}

	public void StartExitAnim()
	{
		mbExit = true;
		foreach(GameObject anObject in _menuList)
		{
			// Every listed child, active or not, needs a MenuExitAnimation.
			anObject.GetComponent<MenuExitAnimation>().ExitAnim();
		}
	}
}
