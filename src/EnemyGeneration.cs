/*
 * Spawns obstacles for one player's lane at the player's x and y with z = 35, once
 * SetEnemyGenerationTime has started it. It first waits a start delay drawn once in Start from 1.5
 * to 4.5 seconds, then spawns. Before each later spawn it waits a random span between
 * _EnemyGenerationDely.x and .y. The clock does not advance while paused.
 */
using UnityEngine;

public class EnemyGeneration : MonoBehaviour {

	public EnemiesHandler _EnemiesHandler;
	public Vector2 _EnemyGenerationDely;
	public Transform _Player;
	public ePlayer _PlayerMode;

	private float mfTimeCount = 0;
	private float mfTimeToGeneration;
	private bool mbIsStartGeneration;
	private Vector3 mvEniemyPos = Vector3.zero;
	private bool mbStopCalculateInitDelay;
	private bool mbIsPause;

	private float mfTimeToStartInit = 1.0f;
	private float mfStartDely = 1.0f;
	
	void Start () {

		mvEniemyPos = _Player.position;
		mvEniemyPos.z = 35.0f;

		mfStartDely = Random.Range (1.5f, 4.5f);
	}

	public void SetPause(bool pState)
	{
		mbIsPause = pState;
	}
	public void SetEnemyGenerationTime(bool pState)
	{
		mbIsStartGeneration = pState;
		mbStopCalculateInitDelay = !pState;
		mfTimeToStartInit = mfStartDely;
		mfTimeCount = 0;
	}
		
	void Update () {

		if(mbIsStartGeneration && !mbIsPause)
		{
			mfTimeCount += Time.deltaTime;

			if(!mbStopCalculateInitDelay)
			{
				if (mfTimeCount >= mfTimeToStartInit)
				{
					mbStopCalculateInitDelay = true;
					// Setting the next spawn time to now makes the first obstacle appear on the
					// following frame.
					mfTimeToGeneration = mfTimeCount; 
				}
			}
			else
			{
				if(mfTimeCount >= mfTimeToGeneration)
				{
					_EnemiesHandler.GenerateObstacle(mvEniemyPos, _PlayerMode);

					mfTimeToGeneration = mfTimeCount + Random.Range(_EnemyGenerationDely.x, _EnemyGenerationDely.y);
				}
			}
		}
	}
}
