using UnityEngine;

/// <summary>
/// The overlay shown while waiting on a service.
/// </summary>
public class BusyScreen : MonoBehaviour
{
	static BusyScreen _instance;
	public static BusyScreen Instance { get { return _instance; } }

	public GameObject overlay;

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

	public void Show()
	{
		overlay.SetActive(true);
	}

	public void Hide()
	{
		overlay.SetActive(false);
	}
}
