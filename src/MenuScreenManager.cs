using UnityEngine; 
using System.Collections.Generic;

public class MenuScreenManager : MonoBehaviour 
{
	public static MenuScreenManager mInstance;
	public GameObject[] _arrUIMenuScreen;
	public List<GameObject> mgoUIList = new List<GameObject>();
	private string mStrNextScreen;

    public static MenuScreenManager Instance
    {
        get
        {
            return mInstance;
        }
    }
	// Use this for initialization
	void Start () 
	{
		// Set in Start, so any access to Instance before this runs gets null.
		mInstance = this;
		CreateObject(_arrUIMenuScreen[0]);
	}
		
	/// <summary>
	/// The name is stored and used only after each screen finishes its exit animation.
	/// </summary>
	public void LoadScreen(string str)
	{
		DestroyAllObject();
		mStrNextScreen = str;
	}
	
	public void PushScreen(string str)
	{
		for(int i=0; i<_arrUIMenuScreen.Length; i++)
		{
			if(str == _arrUIMenuScreen[i].name)
			{
				CreateObject(_arrUIMenuScreen[i]);
				return;
			}
		}		
	}
	
	/// <summary>
	/// Starts the exit of only the first screen in the list; the name is ignored.
	/// </summary>
	public void PopScreen(string str)
	{
		foreach(GameObject anObject in mgoUIList)
		{
		    DestroyObject(anObject);
		    return;
		}
	}


	void CreateObject(GameObject obj)
	{
		GameObject createdObj = Instantiate(obj) as GameObject;
		mgoUIList.Add(createdObj);		
	}
	void DestroyObject(GameObject obj)
	{
		obj.GetComponent<MenuItemManager>().StartExitAnim();
    }        
	void DestroyAllObject()
	{
		for(int i=0; i<mgoUIList.Count; i++)
		{
			DestroyObject(mgoUIList[i]);
		}
	}
	/// <summary>
	/// After removal, the screen named by the last LoadScreen call is created once, and the name is
	/// cleared. If that name matches none, nothing is created, and the name stays set.
	/// </summary>
	public void DestroyObjectCompletely(GameObject obj)
	{
		mgoUIList.Remove(obj);
		Destroy(obj);
		for(int i=0; i<_arrUIMenuScreen.Length; i++)
		{
			if(mStrNextScreen == _arrUIMenuScreen[i].name)
			{
				mStrNextScreen = null;
				CreateObject(_arrUIMenuScreen[i]);
				return;
			}
		}
	}
	public GameObject GetGameObject()
	{
		return gameObject;
	}
}
