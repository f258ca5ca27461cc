using UnityEngine;

/// <summary>
/// Tuning of the battles: levelBalancing is added to every spawn's level.
/// </summary>
public class GameConfig : MonoBehaviour
{
	static GameConfig _instance;
	public static GameConfig Instance { get { return _instance; } }

	public int levelBalancing;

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
}
