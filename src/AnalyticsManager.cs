using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

/// <summary>
/// Keeps the player's statistics on PlayFab.
/// </summary>
public class AnalyticsManager : MonoBehaviour
{
	static AnalyticsManager _instance;
	public static AnalyticsManager Instance { get { return _instance; } }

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

	/// <summary>
	/// Adds value to the statistic: reads its current value (0 when it has none) and sends the sum.
	/// </summary>
	public void UpdateStatistics(string statisticName, int value)
	{
		PlayFabClientAPI.GetPlayerStatistics(new GetPlayerStatisticsRequest { StatisticNames = new List<string> { statisticName } }, result =>
		{
			int current = result.Statistics.Count > 0 ? result.Statistics[0].Value : 0;
			PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest
			{
				Statistics = new List<StatisticUpdate> { new StatisticUpdate { StatisticName = statisticName, Value = current + value } }
			}, null, LogError);
		}, LogError);
	}

	void LogError(PlayFabError error)
	{
		Debug.LogWarning("Statistics: " + error.ErrorMessage);
	}
}
