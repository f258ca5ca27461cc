using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the player's stamina, event stamina and crystals, and the countdowns to the next gains.
/// </summary>
public class PlayerResourcesRenderer : MonoBehaviour
{
	public Text staminaLabel;
	public Text specialStaminaLabel;
	public Text crystalLabel;
	public Text staminaTimerLabel;
	public Text specialStaminaTimerLabel;

	#region Timers

	public void SetStaminaTimer(bool isVisible)
	{
		staminaTimerLabel.gameObject.SetActive(isVisible);
	}

	public void UpdateStaminaTimerLabel(string text)
	{
		staminaTimerLabel.text = text;
	}

	public void SetSpecialStaminaTimer(bool isVisible)
	{
		specialStaminaTimerLabel.gameObject.SetActive(isVisible);
	}

	public void UpdateSpecialStaminaTimerLabel(string text)
	{
		specialStaminaTimerLabel.text = text;
	}

	#endregion

	#region Resources

	void OnEnable()
	{
		PlayerActionTracker.OnPlayerAction += HandlePlayerAction;
	}

	void OnDisable()
	{
		PlayerActionTracker.OnPlayerAction -= HandlePlayerAction;
	}

	/// <summary>
	/// The values are shown as the menu opens; StaminaManager refreshes them after each change.
	/// </summary>
	void HandlePlayerAction(PlayerAction action, string[] param)
	{
		if (action == PlayerAction.OnLoadedMenuScene)
		{
			UpdateResourceRenderer();
		}
	}

	public void UpdateResourceRenderer()
	{
		staminaLabel.text = PlayerDataManager.Instance.GetPlayerStamina().ToString();
		specialStaminaLabel.text = PlayerDataManager.Instance.GetPlayerSpecialStamina().ToString();
		crystalLabel.text = PlayerDataManager.Instance.GetPlayerCrystal().ToString();
	}

	#endregion
}
