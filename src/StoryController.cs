/*
 * Steps through an array of story panels. Each step plays the transition animation, and
 * OnAnimPlayCurrentScene then shows the panel at storyProgress, or ends the story once progress
 * passes the last panel. Ending sends Intro to the first level or the menu and SeasonEnd to the
 * menu; Skip ends the story at once.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class StoryController : MonoBehaviour
{
	private bool isLoading = false;

	[Header("Setup")]
	[SerializeField]
	private StoryScene storyScene;
	[SerializeField]
	private GameObject[] scenes;
	[SerializeField]
	private Animator transitionAnim;

	[Space]
	[Header("Next Level Data")]
	[SerializeField]
	private LevelData levelData;

	/// <summary>
	/// Starts at -1 so that the LoadNextScene call in Start moves to panel 0.
	/// </summary>
	private int storyProgress = -1;

	[Space]
	[Header("Start Action")]
	public string startBGM = "MarchLoop";

	#region Enums
	private enum StoryScene
	{
		Intro,
		SeasonEnd
	}
	#endregion

	#region Start
	void Start()
	{
		if (startBGM != string.Empty)
		{
			AudioManager.Instance.PlayBGM("event:/BGM/" + startBGM);
		}

		LoadNextScene();
	}
	#endregion

	#region Scene Loading
	public void LoadNextScene()
	{
		// isLoading stays true until OnAnimPlayCurrentScene shows a panel, so presses made during
		// a transition are ignored.
		if (isLoading == false)
		{
			isLoading = true;
			storyProgress++;
			transitionAnim.Play("Transition");
		}
	}

	public void LoadPreviousScene()
	{
		// Going back from the first panel only plays an error sound.
		if (storyProgress == 0)
		{
			AudioManager.Instance.Play("event:/UI/Error");
			return;
		}

		if (isLoading == false)
		{
			isLoading = true;
			storyProgress--;
			transitionAnim.Play("Transition");
		}
	}

	public void OnAnimPlayCurrentScene()
	{
		DeactivateAllScenes();
		// With three panels, a progress of 3 fails this check and ends the story instead of
		// indexing past the end of the array.
		if (storyProgress < scenes.Length)
		{
			scenes[storyProgress].SetActive(true);
			isLoading = false;
		}
		else
		{
			EndStory();
		}
	}

	void DeactivateAllScenes()
	{
		for (int i = 0; i < scenes.Length; i++)
		{
			if (scenes[i].activeSelf == true)
			{
				scenes[i].SetActive(false);
			}
		}
	}

	public void Skip()
	{
		EndStory();
	}

	void EndStory()
	{
		switch (storyScene)
		{
			case StoryScene.Intro:
				HandleIntroEnd();
				break;
			case StoryScene.SeasonEnd:
				HandleSeasonEnd();
				break;
			default:
				Debug.LogError("Unhandled StoryScene in StoryController");
				break;
		}
	}

	private void HandleIntroEnd()
	{
		if (PlayerDataManager.Instance.GetPlayerProgress() < 1)
		{
			Debug.Log("Loading " + levelData.name);
			GameManager.Instance.SetLevelData(levelData);
			TransitionManager.Instance.TransitionOut("Game");
		}
		else
		{
			TransitionManager.Instance.TransitionOut("Menu");
		}
	}

	private void HandleSeasonEnd()
	{
		TransitionManager.Instance.TransitionOut("Menu");
	}
	#endregion
}
