/*
 * Logs each reported player action and passes it, with optional string parameters, to the static
 * event. The first instance also listens for scene loads, so loading the scene named Menu reports
 * OnLoadedMenuScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public enum PlayerAction
{
	OnLoadedMenuScene,
	OnLoadedMainHubWithoutEvents,
	OnViewDailyRewardPage,
	OnViewPartyMenu,
	OnViewCombatSetup,
	OnViewEventCombatSetup,
	OnAssignedHero,
	OnDismissAssignHeroPage,
	OnViewVictoryPage,
	OnAllEnemiesCleared
}

/// <summary>
/// Reports what the player does to whoever listens. Loading the menu scene is reported too.
/// </summary>
public class PlayerActionTracker : MonoBehaviour
{
	public delegate void PlayerActionDelegate(PlayerAction action, params string[] param);
	public static event PlayerActionDelegate OnPlayerAction;

	static PlayerActionTracker _instance;
	public static PlayerActionTracker Instance { get { return _instance; } }

	void Awake()
	{
		if (_instance == null)
		{
			_instance = this;
			// Only the kept instance subscribes, so the scene handler is added once.
			SceneManager.sceneLoaded += HandleSceneLoaded;
		}

		if (_instance != this)
		{
			Destroy(gameObject);
		}
	}

	void OnDestroy()
	{
		// Removing a handler that was never added does nothing, so destroyed duplicates can run
		// this too.
		SceneManager.sceneLoaded -= HandleSceneLoaded;
	}

	void HandleSceneLoaded(Scene scene, LoadSceneMode mode)
	{
		if (scene.name == "Menu")
		{
			ReportAction(PlayerAction.OnLoadedMenuScene);
		}
	}

	public void ReportAction(PlayerAction action, params string[] param)
	{
		Debug.Log("Player action: " + action);
		if (OnPlayerAction != null)
			OnPlayerAction.Invoke(action, param);
	}
}
