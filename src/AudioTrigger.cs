/*
 * Forwards sound and music requests to the AudioManager singleton by event name. Playing or
 * stopping music also calls SetBGMVolume(1, 1), which replaces any lower level set by the fade
 * methods.
 */
using UnityEngine;

public class AudioTrigger : MonoBehaviour
{
	public void PlayAudio(string audioSource)
	{
		AudioManager.Instance.Play(audioSource);
	}

	public void PlayBGM(string audioSource)
	{
		AudioManager.Instance.PlayBGM(audioSource);
		AudioManager.Instance.SetBGMVolume(1f, 1f);
	}

	public void StopBGM()
	{
		AudioManager.Instance.StopBGM(true);
		AudioManager.Instance.SetBGMVolume(1f, 1f);
	}

	public void FadeBGM()
	{
		AudioManager.Instance.SetBGMVolume(0.1f, 2f);
	}

	public void FadeToMuteBGM()
	{
		AudioManager.Instance.SetBGMVolume(0f, 1f);
	}
}
