using UnityEngine;

/// <summary>
/// Base of the player data loaders. Each keeps one data object on the device (PlayerPrefs) and in
/// the cloud (PlayFab user data), both under the data type's name, and is a singleton like the
/// game's other managers: the first instance wins and a later copy destroys its GameObject.
/// </summary>
public abstract class CloudDataManager<TSelf, TData> : MonoBehaviour
	where TSelf : CloudDataManager<TSelf, TData>
	where TData : new()
{
	static TSelf _instance;
	public static TSelf Instance { get { return _instance; } }

	static string key { get { return typeof(TData).Name; } }

	void Awake()
	{
		if (_instance == null)
		{
			_instance = (TSelf)this;
		}

		if (_instance != this)
		{
			Destroy(gameObject);
		}
	}

	#region Data

	/// <summary>
	/// The device copy, read afresh each time, or a new player's defaults when there is none.
	/// </summary>
	protected TData data
	{
		get
		{
			string json = PlayerPrefs.GetString(key);
			return json == string.Empty ? new TData() : JsonUtility.FromJson<TData>(json);
		}
	}

	protected void Save(TData value)
	{
		string json = JsonUtility.ToJson(value);
		PlayerPrefs.SetString(key, json);
		PlayFabManager.Instance.SaveDataToPlayFab(key, json);
	}

	/// <summary>
	/// Takes the cloud copy where there is one, then reports the resolution to PlayFabManager.
	/// </summary>
	protected void LoadFromCloud()
	{
		PlayFabManager.Instance.LoadDataFromPlayFab(key, json =>
		{
			if (json != string.Empty)
			{
				PlayerPrefs.SetString(key, json);
			}
			PlayFabManager.Instance.ReportResolution();
		});
	}

	#endregion
}
