/*
 * Keeps a single instance that deactivates menus from its list by object name.
 */
using UnityEngine;

/// <summary>
/// Hides the scene's menus by name.
/// </summary>
public class MenuEventManager : MonoBehaviour
{
	static MenuEventManager _instance;
	public static MenuEventManager Instance { get { return _instance; } }

	public GameObject[] menus;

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

	public void HideMenu(string menuName)
	{
		// Every menu whose name matches exactly is hidden; no match changes nothing.
		foreach (GameObject menu in menus)
			if (menu.name == menuName)
				menu.SetActive(false);
	}
}
