using System;
using UnityEngine;

/// <summary>
/// Signs the player in to the platform's game service (Social's local user).
/// </summary>
public class GameServicesManager : MonoBehaviour
{
	static GameServicesManager _instance;
	public static GameServicesManager Instance { get { return _instance; } }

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

	public void AuthenticateGameService(Action<bool, string> callback)
	{
		Social.localUser.Authenticate(callback);
	}
}
