/*
 * Enums for button input states, a menu button state shared by all menus, and the run state and
 * easing options of actions.
 */
using UnityEngine;

#region enum BUTTON_STATE
public enum ButtonState
{
	/// <summary>
	/// MenuButton moves between ENABLED, CLICKED, EXITED and DISABLED.
	/// </summary>
	BUTTON_ENABLED = 0,
	BUTTON_CLICKED = 1,
	BUTTON_EXITED,
	BUTTON_RELEASED,
	BUTTON_DISABLED
}
#endregion
#region enum MENU_BUTTON_STATE
public enum MenuButtonState
{
	BUTTON_STATE_NORMAL = 0,
	BUTTON_STATE_CLICKED = 1
}
#endregion
#region enum required for action
public enum ActionState
{
    ActionNotStarted = 0,
    ActionRunning,
    ActionPaused,
    ActionCompleted
};

public enum ActionEaseClass
{
    EaseNone = 0,
    EaseExponential,
    EaseCubic,
    EaseElastic
};

public enum ActionEaseType
{
    ActionEaseIn = 0,
    ActionEaseOut,
    ActionEaseInOut
};
#endregion
