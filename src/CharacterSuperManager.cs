/*
 * Shows each war pod's super meter as a whole percent in the label at the pod's index in
 * BattleTeamManager.warPods; the first instance is kept and later copies are destroyed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The pods' super meters, one label a pod in BattleTeamManager's order.
/// </summary>
public class CharacterSuperManager : MonoBehaviour
{
	static CharacterSuperManager _instance;
	public static CharacterSuperManager Instance { get { return _instance; } }

	public Text[] superMeters;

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

	public void UpdateSuperRenderer(float energyAmount, WarPod warPod)
	{
		int index = Array.IndexOf(BattleTeamManager.Instance.warPods, warPod);
		// The value is floored, so energy at 0.375 of maxEnergy shows 37%.
		superMeters[index].text = Mathf.FloorToInt(energyAmount / CombatCharacter.maxEnergy * 100f) + "%";
	}
}
