/*
 * Ends the intro. A player whose progress is below 1 gets levelData set on GameManager and goes to
 * the "Game" scene; any other player goes to "Menu".
 */
using UnityEngine;

public class Intro : MonoBehaviour
{
	[SerializeField]
	LevelData levelData;

	void LoadLevel()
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
}
