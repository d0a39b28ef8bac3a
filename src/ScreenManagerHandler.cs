using UnityEngine;

/// <summary>
/// Sits on MenuScreenManager's object and tells the screens where GameHandler and Inputs are.
/// </summary>
public class ScreenManagerHandler : MonoBehaviour {

	public GameObject _goHandler;
}
