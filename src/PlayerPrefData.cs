/*
 * Keeps one best score per mode in memory, loaded from PlayerPrefs in Start, and writes a mode's
 * key only when a new score beats the stored one.
 */
using UnityEngine;

public class PlayerPrefData : MonoBehaviour {

	private int miModeScore1;
	private int miModeScore2;
	private int miModeScore3;
	
	void Start () {
		// A missing key reads as 0, so a fresh install starts with no best score.
		miModeScore1 = PlayerPrefs.GetInt ("modescore1");
		miModeScore2 = PlayerPrefs.GetInt ("modescore2");
		miModeScore3 = PlayerPrefs.GetInt ("modescore3");
	}

	public void SetBestScore(eModes pState, int Score)
	{
		switch (pState)
		{
		case eModes.TWO:
			if(Score > miModeScore1)
			{
				miModeScore1 = Score;
				PlayerPrefs.SetInt ("modescore1", miModeScore1);
			}
			break;
		case eModes.THREE:
			if(Score > miModeScore2)
			{
				miModeScore2 = Score;
				PlayerPrefs.SetInt ("modescore2", miModeScore2);
			}
			break;
		case eModes.FOUR:
			if(Score > miModeScore3)
			{
				miModeScore3 = Score;
				PlayerPrefs.SetInt ("modescore3", miModeScore3);
			}
			break;
		}
	}

	public int GetBestScore(eModes pState)
	{
		int iScore = 0;
		switch (pState)
		{
		case eModes.TWO:
			iScore = miModeScore1;
			break;
		case eModes.THREE:
			iScore = miModeScore2;
			break;
		case eModes.FOUR:
			iScore = miModeScore3;
			break;
		// A mode other than the three handled reads as 0, and SetBestScore ignores it.
		default:
			iScore = 0;
			break;
		}
		return iScore;
	}
}
