using UnityEngine;

/// <summary>
/// Plays the game's sound events. There is no sound device here, so one-shots are logged; the
/// music's event and volume are kept, and a fade moves the volume over the given seconds.
/// </summary>
public class AudioManager : MonoBehaviour
{
	static AudioManager _instance;
	public static AudioManager Instance { get { return _instance; } }

	public string currentBGM = string.Empty;
	public float bgmVolume = 1f;
	float targetVolume = 1f;
	float fadeSpeed;

	void Awake()
	{
		if (_instance == null)
		{
			_instance = this;
		}

		if (_instance != this)
		{
			Destroy(gameObject);
		}
	}

	void Update()
	{
		bgmVolume = Mathf.MoveTowards(bgmVolume, targetVolume, fadeSpeed * Time.deltaTime);
	}

	/// <summary>
	/// What the value does is not visible from the callers (1 for the notice, 0 elsewhere).
	/// </summary>
	public void Play(string eventPath, float value = 0, Vector3 position = default(Vector3))
	{
		Debug.Log("Sound: " + eventPath);
	}

	public void PlayBGM(string eventPath)
	{
		currentBGM = eventPath;
		Debug.Log("Music: " + eventPath);
	}

	public void StopBGM(bool flag)
	{
		currentBGM = string.Empty;
	}

	public void SetBGMVolume(float volume, float duration)
	{
		targetVolume = volume;
		fadeSpeed = duration > 0f ? Mathf.Abs(volume - bgmVolume) / duration : float.PositiveInfinity;
	}
}
