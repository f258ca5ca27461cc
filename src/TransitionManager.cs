/*
 * Keeps the first awakened copy as Instance and destroys later ones; TransitionOut logs the scene
 * name, then loads that scene through SceneManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TransitionManager : MonoBehaviour
{
	static TransitionManager _instance;
	public static TransitionManager Instance { get { return _instance; } }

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

	public void TransitionOut(string sceneName)
	{
		Debug.Log("Transition to " + sceneName);
		SceneManager.LoadScene(sceneName);
	}
}
