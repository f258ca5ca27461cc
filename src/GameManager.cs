using UnityEngine;

public class GameManager : MonoBehaviour
{
	static GameManager _instance;
	public static GameManager Instance { get { return _instance; } }

	/// <summary>
	/// The language column of the localisation tables: 0 is English.
	/// </summary>
	public static int language = 0;

	LevelData currentLevelData;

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

	#region Level

	/// <summary>
	/// The level to play next; null means none was chosen.
	/// </summary>
	public void SetLevelData(LevelData levelData)
	{
		currentLevelData = levelData;
	}

	public LevelData GetCurrentLevelData()
	{
		return currentLevelData;
	}

	#endregion

	#region Data

	/// <summary>
	/// Wipes the player data kept on the device, so the next reads give a new player's defaults.
	/// </summary>
	public void DeleteAllData()
	{
		foreach (string key in new[] { nameof(PlayerData), nameof(PartyData), nameof(CharacterData), nameof(TechData), nameof(LootData), nameof(ArtifactData), nameof(DailyTaskData) })
		{
			PlayerPrefs.DeleteKey(key);
		}
	}

	#endregion
}
