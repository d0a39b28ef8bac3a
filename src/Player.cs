/*
 * One player character. SetJump starts an arc whose height is the sine of an angle, scaled by
 * mfJumpDistance; the angle grows by mfJumpSpeed each unpaused frame up to 3.15, while the
 * character spins on x. Touching an object tagged enemies hides the character, spawns a blast,
 * ends the game at once and loads the GameOver screen a second later. Reset restores it.
 */
using UnityEngine;

public class Player : MonoBehaviour {

	public GameObject _Blast;
	public float mfJumpSpeed = 0.1f;
	public float mfJumpDistance = 3.0f;
	public float _RotateSpeed = 5.0f;
	public PlayerHandler _PlayerHandler;

	private Vector3 mvJump = Vector3.zero;
	private Vector3 mvInitPos = Vector3.zero;
	private Vector3 mvAngle = Vector3.zero;
	private Transform mtTransform;
	private float mfJumpAngle;
	private float mfJumpMaxAngle = 3.15f;
	private bool mbIsJump;
	private bool mbIsPause;

	void Awake()
	{
		mtTransform = transform;
		mvJump = mtTransform.position;
		mvInitPos = mtTransform.position;
	}

	/// <summary>
	/// A jump request made during a jump is ignored.
	/// </summary>
	public void SetJump()
	{
		if(!mbIsJump)
		{
			mbIsJump = true;
			mfJumpAngle = 0;
		}
	}

	public void Reset()
	{
		gameObject.SetActive(true);

		mbIsJump = false;
		mfJumpAngle = 0;
		mtTransform.position = mvInitPos;
		mtTransform.eulerAngles = Vector3.zero;
	}

	public void SetPause(bool pState)
	{
		mbIsPause = pState;
	}

	private void JumpUpdate()
	{
		if (mbIsJump && !mbIsPause)
		{
			// Steps are per frame, not per second: at 0.1 the arc takes 32 frames and peaks at 3.0
			// units near 1.6 radians.
			mfJumpAngle += mfJumpSpeed;
			mvAngle.x += _RotateSpeed;

			if(mfJumpAngle >= mfJumpMaxAngle)
			{
				mfJumpAngle = mfJumpMaxAngle;
				mvAngle.x = 0;
				mbIsJump = false;
			}

			mvJump.y = Mathf.Sin(mfJumpAngle) * mfJumpDistance;
			mtTransform.position = mvJump;
			mtTransform.eulerAngles = mvAngle;

		}
	}

	void OnTriggerEnter(Collider pColl) {
		
		if(pColl.tag == "enemies")
		{
			gameObject.SetActive(false);
			_PlayerHandler._Handler._SoundHandler.SetSfx("Slap");
			GameObject goBlast = Instantiate(_Blast, mtTransform.position, mtTransform.rotation) as GameObject;
			Destroy(goBlast, 1.0f);

			Invoke("GameOver", 1.0f);
			
			_PlayerHandler._Handler.SetGameOver(); 
		}
	}
	private void GameOver()
	{
		MenuScreenManager.Instance.LoadScreen ("GameOver");
	}

	// Update is called once per frame
	void Update () {
	
		JumpUpdate ();
	}
}
