/*
 * Owns four pools of obstacle objects and the per-lane spawners. Spawners call GenerateObstacle,
 * which picks a random pool and activates that pool's first inactive object with the material and
 * layer listed for the requesting player. Pause and reset are pushed to every pooled object,
 * spawner and scroller.
 */
using UnityEngine;

public class EnemiesHandler : MonoBehaviour {

	public GameHandler _Handler;

	public int[] _CameraLayers;
	public EnemyGeneration[] _EnemyGeneration;
	public UVScroll[] _UVScroll;
	public Material[] _EnemiesMat;
	public GameObject[] _EnemyType1;
	public GameObject[] _EnemyType2;
	public GameObject[] _EnemyType3;
	public GameObject[] _EnemyType4;
	private GameObject[] magEnemyCurrType;

	void Start () {
		magEnemyCurrType = _EnemyType1;
	}

	public void SetPause(bool pState)
	{
		for(int i = 0; i < _UVScroll.Length; i++)
		{
			_UVScroll[i].SetPause(pState);
		}

		for (int i = 0; i < _EnemyGeneration.Length; i++)
		{
			_EnemyGeneration[i].SetPause(pState);
		}

		// All four pools are indexed by the first pool's length, so each pool must hold at least
		// that many objects.
		for (int i = 0; i < _EnemyType1.Length; i++)
		{
			_EnemyType1[i].GetComponent<Enemies>().SetPause(pState);
			_EnemyType2[i].GetComponent<Enemies>().SetPause(pState);
			_EnemyType3[i].GetComponent<Enemies>().SetPause(pState);
			_EnemyType4[i].GetComponent<Enemies>().SetPause(pState);
		}
	}

	public void SetEnemyGeneration(eModes pState)
	{
		int iMode = (int) pState;
		// The first four spawners are all stopped, then only the first (int)pState are started, so
		// the mode's value acts as the active lane count; at least four spawners are needed.
		for(int i = 0; i < 4; i++)
		{
			_EnemyGeneration[i].SetEnemyGenerationTime(false);

		}
		
		for(int i = 0; i < iMode; i++)
		{
			_EnemyGeneration[i].SetEnemyGenerationTime(true);
		}
	}

	public void GenerateObstacle(Vector3 pPos, ePlayer pPlayerMode)
	{
		// This draws 0 to 4, and a value matching none of the cases keeps whichever pool was
		// chosen last.
		eEnemiesType EnemiesType = (eEnemiesType) Random.Range(0, 5);

		switch(EnemiesType)
		{

		case eEnemiesType.Type1:
	
				magEnemyCurrType = _EnemyType1;
			break;
		case eEnemiesType.Type2:
			magEnemyCurrType = _EnemyType2;
			break;
		case eEnemiesType.Type3:
			magEnemyCurrType = _EnemyType3;
			break;
		case eEnemiesType.Type4:
			magEnemyCurrType = _EnemyType4;
			break;
		}

		// If every object in the pool is already active, no obstacle is spawned.
		for(int i = 0; i < magEnemyCurrType.Length; i++)
		{
			if(magEnemyCurrType[i].activeSelf == false)
			{
				magEnemyCurrType[i].renderer.material = _EnemiesMat[(int)pPlayerMode];
				magEnemyCurrType[i].GetComponent<Enemies>().SetEnemyActive(true, pPos, _CameraLayers[(int)pPlayerMode]);
				break;
			}
		}

	}

	public void ResetAllEnimes()
	{
		for (int i = 0; i < _EnemyType1.Length; i++)
		{
			_EnemyType1[i].GetComponent<Enemies>().SetEnemyActive(false, Vector3.zero, _CameraLayers[0]);
			_EnemyType2[i].GetComponent<Enemies>().SetEnemyActive(false, Vector3.zero, _CameraLayers[0]);
			_EnemyType3[i].GetComponent<Enemies>().SetEnemyActive(false, Vector3.zero, _CameraLayers[0]);
			_EnemyType4[i].GetComponent<Enemies>().SetEnemyActive(false, Vector3.zero, _CameraLayers[0]);
		}
	}
}
