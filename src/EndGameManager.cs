using UnityEngine;

/// <summary>
/// The end of a battle. The victory page reports the won level's code, such as "C0L5".
/// </summary>
public class EndGameManager : MonoBehaviour
{
	static EndGameManager _instance;
	public static EndGameManager Instance { get { return _instance; } }

	public GameObject victoryPage;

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

	public void ShowVictory()
	{
		victoryPage.SetActive(true);
		PlayerActionTracker.Instance.ReportAction(PlayerAction.OnViewVictoryPage, SpawnManager.Instance.levelData.name);
	}
}
