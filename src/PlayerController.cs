using UnityEngine;

/// <summary>
/// Whether the player may act now, and the enemy the player has chosen as the target.
/// </summary>
public class PlayerController : MonoBehaviour
{
	static PlayerController _instance;
	public static PlayerController Instance { get { return _instance; } }

	public bool isActiveAndReady;
	public CombatCharacter target;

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
