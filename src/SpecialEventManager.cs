using System;
using UnityEngine;

public enum SpecialEventStatus
{
	Inactive,
	Active
}

/// <summary>
/// The numbers of a special event. No caller fixes them, so the defaults are plain round ones: an
/// event pool of 10 that gains one every 600 s and refills for 10 crystals; one boss every 5 waves;
/// levels start at 1 and grow by 1.
/// </summary>
[Serializable]
public class SpecialEventData
{
	public int maxSpecialStamina = 10;
	public int secondsPerSpecialStaminaGain = 600;
	public int staminaRefillCrystalCost = 10;
	public int dominationBossCount = 1;
	public int dominationBossEveryXWave = 5;
	public int enemyStartLevel = 1;
	public int enemyLevelScaling = 1;
	public int blockStartLevel = 1;
	public int blockLevelScaling = 1;
}

/// <summary>
/// The running special event, as set on the component: whether one runs and its numbers.
/// </summary>
public class SpecialEventManager : MonoBehaviour
{
	static SpecialEventManager _instance;
	public static SpecialEventManager Instance { get { return _instance; } }

	public SpecialEventStatus state = SpecialEventStatus.Inactive;
	public SpecialEventData eventData = new SpecialEventData();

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
