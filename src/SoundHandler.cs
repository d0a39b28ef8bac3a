/*
 * Plays named sound effects and looping background music from its clip lists; while muted, no new
 * effect or music is started.
 */
using UnityEngine;

public class SoundHandler : MonoBehaviour {

	public AudioClip[] _AudioClip;
	public AudioClip[] _BgSounds;
	private AudioSource mAudioSource;
	private bool mbIsMute;
	void Awake()
	{
		mAudioSource = GetComponent<AudioSource>();
	}

	public void SetMute(bool pState)
	{
		mbIsMute = pState;
		// Muting the source also silences music that is already playing.
		mAudioSource.mute  = pState;
	}

	public void SetSfx(string pAudioName)
	{
		if(!mbIsMute)
		{
			// Every clip with a matching name is played, so duplicates play together and an
			// unknown name plays nothing.
			for(int i = 0; i < _AudioClip.Length; i++)
			{
				if(_AudioClip[i].name == pAudioName)
				{
					audio.PlayOneShot(_AudioClip[i]);
				}
			}
		}
	}

	public void SetSfx(string pAudioName, float pVolumeScale)
	{
		if(!mbIsMute)
		{
			for(int i = 0; i < _AudioClip.Length; i++)
			{
				if(_AudioClip[i].name == pAudioName)
				{
					audio.PlayOneShot(_AudioClip[i], pVolumeScale);
				}
			}
		}
	}

	public void SetMusic(string pAudioName)
	{
		if(!mbIsMute)
		{
			
			for(int i = 0; i < _BgSounds.Length; i++)
			{
				if(_BgSounds[i].name == pAudioName)
				{
					mAudioSource.clip = _BgSounds[i];
					mAudioSource.Play();	
					mAudioSource.loop = true;
				}
			}
		}
	}
}
