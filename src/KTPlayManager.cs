using UnityEngine;

/// <summary>
/// The game's side of the KTPlay SDK: the signed-in account, and the id of the last account kept
/// on the device.
/// </summary>
public class KTPlayManager : MonoBehaviour
{
	static KTPlayManager _instance;
	public static KTPlayManager Instance { get { return _instance; } }

	const string deviceKey = "KTPlayID";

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

	public string userId
	{
		get { return KTAccountManager.isLoggedIn() ? KTAccountManager.CurrentAccount().userId : string.Empty; }
	}

	public string nickname
	{
		get { return KTAccountManager.isLoggedIn() ? KTAccountManager.CurrentAccount().nickname : string.Empty; }
	}

	public bool hasKTPlayIDOnDevice
	{
		get { return PlayerPrefs.HasKey(deviceKey); }
	}

	public string GetKTPlayIdOnDevice()
	{
		return PlayerPrefs.GetString(deviceKey);
	}

	public void SaveKTPlayIdOnDevice(string id)
	{
		PlayerPrefs.SetString(deviceKey, id);
	}
}
