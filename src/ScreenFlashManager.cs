/*
 * Keeps the first awakened copy as Instance and destroys any later copy's object; FlashRed only
 * plays the Animator state of that name.
 */
using UnityEngine;

public class ScreenFlashManager : MonoBehaviour
{
	static ScreenFlashManager _instance;
	public static ScreenFlashManager Instance { get { return _instance; } }

	public Animator anim;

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

	public void FlashRed()
	{
		anim.Play("FlashRed");
	}
}
