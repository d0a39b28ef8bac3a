/*
 * Moves a pooled obstacle along _Translate and spins it by _Rotate each unpaused frame. It awards
 * one point and a sound once it passes z = -0.5, and hides itself past z = -5. EnemiesHandler
 * spawns and clears it through SetEnemyActive.
 */
using UnityEngine;

public class Enemies : MonoBehaviour {

	public Vector3 _Translate = new Vector3(0,0,-10.0f);
	public Vector3 _Rotate = new Vector3(0,0,-10.0f);
	public EnemiesHandler _EnemiesHandler;

	private bool mbIsMoving;
	private Transform mtTransform;
	private bool mbSetScore;
	private bool mbIsPause;
	
	void Awake() {

		gameObject.SetActive (false);
		mtTransform = transform;
	
	}

	public void SetPause(bool pState)
	{
		mbIsPause = pState;
	}
	public void SetEnemyActive(bool pState, Vector3 pPos, int pLayerIndex)
	{
		gameObject.layer = pLayerIndex;
		// Activation re-arms the single score award and deactivation clears it.
		mbSetScore = pState;
		mtTransform.position = pPos;
		gameObject.SetActive (pState);
		mbIsMoving = pState;
	}

	// Update is called once per frame
	void Update () {
		if(mbIsMoving && !mbIsPause)
		{
			mtTransform.Translate (_Translate * Time.deltaTime, Space.World);
			mtTransform.Rotate (_Rotate * Time.deltaTime, Space.World);

			Vector3 vPos = mtTransform.position;
			if(vPos.z < -5.0f)
			{
				gameObject.SetActive(false);
				mbIsMoving = false;
			}
			
			if(mbSetScore)
			{
				// With the default speed of 10 per second and a spawn at z = 35, this fires about
				// 3.55 s after spawning.
				if(mtTransform.position.z < -0.5f)
				{
					_EnemiesHandler._Handler.SetScore(1);
					_EnemiesHandler._Handler._SoundHandler.SetSfx("Point", 0.5f);
					mbSetScore = false;
				}
			}
		}
	}

}
