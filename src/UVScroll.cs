/*
 * Scrolls the main texture offset of one material slot by speedX and speedY per second, while
 * _IsDirectUpdate is set and play is unpaused.
 */
using UnityEngine;

public class UVScroll : MonoBehaviour {

	public int targetMaterialSlot;
	public float speedY = 0.5f;
	public float speedX;
	private float timeWentX;
	private float timeWentY;
	public bool _IsDirectUpdate;
	private bool mbIsPause;
	// Use this for initialization
	void Start () {
	}

	public void SetPause(bool pState)
	{
		mbIsPause = pState;
	}

	// Update is called once per frame
	void Update () {

		if(_IsDirectUpdate && !mbIsPause)
		{
			timeWentY += Time.deltaTime * speedY;
			timeWentX += Time.deltaTime * speedX;
			// Only Y wraps, and only downward: -1.02 becomes -0.02, while X grows without bound.
			if (timeWentY < -1.0f)
			{
				timeWentY ++;
			}
		
			renderer.materials[targetMaterialSlot].SetTextureOffset("_MainTex", new Vector2(timeWentX,timeWentY));
		}
	}
}
