/*
 * Runs in edit mode. Ticking one of its four flags copies the object's current local position,
 * local Euler rotation, local scale or colour into both the start and end values of its
 * MenuEntryAnimation and MenuExitAnimation, so both animations hold that pose. Each flag clears
 * itself after one Update and so works as a one-shot button.
 */
using UnityEngine;

[ExecuteInEditMode]
public class MenuEdit : MonoBehaviour {
	public bool _bSetPos ;
	public bool _bSetRotation ;
	public bool _bSetScale ;
	public bool _bSetColor;
	
	// Update is called once per frame
	void Update () 
	{
		if(_bSetPos)
		{
			// Expects both animation components on this object, and every branch below expects the
			// same.
			gameObject.GetComponent<MenuEntryAnimation>()._vStartPos = gameObject.transform.localPosition;
			gameObject.GetComponent<MenuEntryAnimation>()._vEndPos = gameObject.transform.localPosition;
			gameObject.GetComponent<MenuExitAnimation>()._vStartPos = gameObject.transform.localPosition;
			gameObject.GetComponent<MenuExitAnimation>()._vEndPos = gameObject.transform.localPosition;
			// Clearing the flag stops the copy from repeating every frame, so later edits to the
			// transform don't overwrite the stored values.
			_bSetPos = false;
		}
		if(_bSetRotation)
		{
			gameObject.GetComponent<MenuEntryAnimation>()._vStartRotation = gameObject.transform.localEulerAngles;
			gameObject.GetComponent<MenuEntryAnimation>()._vEndRotation = gameObject.transform.localEulerAngles;
			gameObject.GetComponent<MenuExitAnimation>()._vStartRotation = gameObject.transform.localEulerAngles;
			gameObject.GetComponent<MenuExitAnimation>()._vEndRotation = gameObject.transform.localEulerAngles;
			_bSetRotation = false;
		}
		if(_bSetScale)
		{
			gameObject.GetComponent<MenuEntryAnimation>()._vStartScale = gameObject.transform.localScale;
			gameObject.GetComponent<MenuEntryAnimation>()._vEndScale = gameObject.transform.localScale;
			gameObject.GetComponent<MenuExitAnimation>()._vStartScale = gameObject.transform.localScale;
			gameObject.GetComponent<MenuExitAnimation>()._vEndScale = gameObject.transform.localScale;
			_bSetScale = false;
		}
		if(_bSetColor)
		{
			// Colour comes from a SpriteRenderer if one is present and otherwise from a TextMesh.
			// With neither, nothing is copied, but the flag is still cleared.
			if(gameObject.GetComponent<SpriteRenderer>() != null)
			{
				gameObject.GetComponent<MenuEntryAnimation>()._colStartColor = gameObject.GetComponent<SpriteRenderer>().color;
				gameObject.GetComponent<MenuEntryAnimation>()._colEndColor = gameObject.GetComponent<SpriteRenderer>().color;
				gameObject.GetComponent<MenuExitAnimation>()._colStartColor = gameObject.GetComponent<SpriteRenderer>().color;
				gameObject.GetComponent<MenuExitAnimation>()._colEndColor = gameObject.GetComponent<SpriteRenderer>().color;
			}
			else if(gameObject.GetComponent<TextMesh>() != null)
			{
				gameObject.GetComponent<MenuEntryAnimation>()._colStartColor = gameObject.GetComponent<TextMesh>().color;
				gameObject.GetComponent<MenuEntryAnimation>()._colEndColor = gameObject.GetComponent<TextMesh>().color;
				gameObject.GetComponent<MenuExitAnimation>()._colStartColor = gameObject.GetComponent<TextMesh>().color;
				gameObject.GetComponent<MenuExitAnimation>()._colEndColor = gameObject.GetComponent<TextMesh>().color;
			}
			_bSetColor = false;
		}
	}
}
