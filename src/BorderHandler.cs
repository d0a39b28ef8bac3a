using UnityEngine;

/// <summary>
/// Splits the GUI camera's width into equal lanes by placing divider objects at even viewport
/// fractions.
/// </summary>
public class BorderHandler : MonoBehaviour {

	public Camera _GUICamera;
	public GameObject[] _Border;
	public GameObject _LeftBorder;
	public GameObject _RightBorder;
	
	// Use this for initialization
	void Awake () {

		// Only x is rewritten, so each border keeps its own depth and height.
		Vector3 vTemp = _GUICamera.WorldToViewportPoint(_LeftBorder.transform.position);
		vTemp.x = 0;
		_LeftBorder.transform.position = _GUICamera.ViewportToWorldPoint(vTemp);

		vTemp.x = 1;
		_RightBorder.transform.position = _GUICamera.ViewportToWorldPoint(vTemp);
	}

	/// <summary>
	/// Needs pLaneCount &gt;= 1 and at least pLaneCount - 1 entries in _Border; n lanes need n - 1
	/// dividers.
	/// </summary>
	public void SetBorder(int pLaneCount)
	{
		ResetBorder ();

		// For 3 lanes, fLaneWidth is 0.333, so dividers sit at x = 0.333 and 0.667.
		float fLaneWidth = 1.0f / pLaneCount;
		pLaneCount--;
		for (int i = 0; i < pLaneCount; i++)
		{
			_Border[i].SetActive(true);

			Vector3 vTemp = _GUICamera.WorldToViewportPoint(_Border[i].transform.position);
			vTemp.x = fLaneWidth * (i + 1);
			_Border[i].transform.position = _GUICamera.ViewportToWorldPoint(vTemp);
		}

	}
	public void ResetBorder()
	{
		for(int i = 0; i < _Border.Length; i++)
		{
			_Border[i].SetActive(false);
		}
	}
}
