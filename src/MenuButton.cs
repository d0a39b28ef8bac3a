/*
 * A sprite button that grows to 1.2 times its starting scale while pressed, shrinks back when the
 * pointer leaves and grows again if the pointer returns. Releasing while still pressed reports the
 * object's name to the parent MenuItemManager through ButtonClickedName, and a disabled button
 * ignores presses.
 */
using UnityEngine;
public class MenuButton : Menu
{
	public ButtonState eButtonState;
	public Sprite _sprNormalStateImage;
	public Sprite _sprClickedStateImage;
	public Sprite _sprDisabledStateImage;
	public Camera _gocam;
	/// <summary>
	/// Every resize is relative to the scale captured in Start, so (1,1,1) becomes (1.2,1.2,1.2)
	/// when pressed and returns to (1,1,1) afterwards.
	/// </summary>
	private Vector3 mInitScale;
	
	void Start ()
	{
		mInitScale = gameObject.transform.localScale;
		if(_gocam==null)
		{
			_gocam = Camera.main;
		}
		
		// The field is static, so this resets the state shared by every Menu-derived object at
		// once.
		MenuButton.eMenuBtnState = MenuButtonState.BUTTON_STATE_NORMAL;
		gameObject.GetComponent<SpriteRenderer>().sprite = _sprNormalStateImage;
		eButtonState = ButtonState.BUTTON_ENABLED;
	}
	
	public override void UpdateMenu ()
	{
	}
	
	void OnMouseDown()
	{
		// A disabled button stays disabled, so that its release is ignored.
		if(eButtonState == ButtonState.BUTTON_DISABLED)
			return;

		gameObject.transform.localScale = mInitScale * 1.2f;
		eButtonState = ButtonState.BUTTON_CLICKED;

	}

	void OnMouseExit()
	{
		if(eButtonState == ButtonState.BUTTON_CLICKED)
		{
			eButtonState = ButtonState.BUTTON_EXITED;
			gameObject.transform.localScale = mInitScale;
		}
		if(eButtonState != ButtonState.BUTTON_DISABLED)
			gameObject.GetComponent<SpriteRenderer>().sprite = _sprNormalStateImage;
	}

	void OnMouseEnter()
	{
		if(eButtonState == ButtonState.BUTTON_EXITED)
		{
			eButtonState = ButtonState.BUTTON_CLICKED;
			gameObject.transform.localScale = mInitScale * 1.2f;
		}
	}

	void OnMouseUp()
	{
		if(eButtonState != ButtonState.BUTTON_DISABLED)
		{
			if(eButtonState == ButtonState.BUTTON_CLICKED)
			{
				// Requires the parent object to carry a MenuItemManager.
				MenuItemManager cMenuItemManager = gameObject.transform.parent.GetComponent<MenuItemManager>();
				cMenuItemManager.ButtonClickedName(gameObject.name);
				gameObject.transform.localScale = mInitScale;
			}
			// Any release of a button that isn't disabled, whether clicked or exited, ends in the
			// enabled state with the normal sprite.
			eButtonState = ButtonState.BUTTON_ENABLED;
			gameObject.GetComponent<SpriteRenderer>().sprite = _sprNormalStateImage;
		}
	}

	public void SetButtonEnabled(bool val)
	{
		if(val)
		{
			eButtonState = ButtonState.BUTTON_ENABLED;
			gameObject.GetComponent<SpriteRenderer>().sprite = _sprNormalStateImage;
		}
		else
		{
			eButtonState = ButtonState.BUTTON_DISABLED;
			gameObject.GetComponent<SpriteRenderer>().sprite = _sprDisabledStateImage;
		}
	}
	
	public void SetButtonVisible(bool val)
	{
		if(val)
		{
			eButtonState = ButtonState.BUTTON_ENABLED;
			gameObject.GetComponent<SpriteRenderer>().sprite = _sprNormalStateImage;
		}
		else
		{
			eButtonState = ButtonState.BUTTON_DISABLED;
			// A hidden button is also marked disabled, so it ignores presses until it is shown
			// again.
			gameObject.GetComponent<SpriteRenderer>().sprite = null;
		}
	}
}
