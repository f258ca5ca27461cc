using UnityEngine;

/// <summary>
/// The turn loop. A wave's spawn starts the player's first round; ending the player's turn lets
/// the enemies answer, cascades the blocks and shuffles the enemies, and the shuffle starts the
/// next round (SpawnManager.RespawnBlocks). A turn ended with no enemy left ends the wave; the next
/// wave starts after its announcement, until the victory.
/// </summary>
public class CombatManager : MonoBehaviour
{
	static CombatManager _instance;
	public static CombatManager Instance { get { return _instance; } }

	/// <summary>The waves cleared in this battle.</summary>
	public int currentDangerLevel;
	public int totalPlayerTurnsTakenThisWave;
	public float nextWaveDelay = 1.5f;
	public WarPod lastActiveWarPod;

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

	void OnEnable()
	{
		SpawnManager.OnEnemiesSpawned += StartNewRound;
		SpawnManager.OnEnemiesCleared += ReportEnemiesCleared;
		SpawnManager.OnWaveEnded += HandleWaveEnded;
	}

	void OnDisable()
	{
		SpawnManager.OnEnemiesSpawned -= StartNewRound;
		SpawnManager.OnEnemiesCleared -= ReportEnemiesCleared;
		SpawnManager.OnWaveEnded -= HandleWaveEnded;
	}

	/// <summary>
	/// The first wave comes once every piece of the scene has started.
	/// </summary>
	void Start()
	{
		Invoke("StartWave", 0f);
	}

	#region Turns

	void StartWave()
	{
		totalPlayerTurnsTakenThisWave = 0;
		SpawnManager.Instance.SpawnWave();
	}

	public void StartNewRound()
	{
		PlayerController.Instance.isActiveAndReady = true;
	}

	/// <summary>
	/// Only while the player may act; during the enemies' phase it does nothing.
	/// </summary>
	public void EndTurn()
	{
		if (!PlayerController.Instance.isActiveAndReady)
			return;

		PlayerController.Instance.isActiveAndReady = false;
		totalPlayerTurnsTakenThisWave++;

		if (SpawnManager.Instance.enemyList.Count == 0)
		{
			SpawnManager.Instance.EndWave();
			return;
		}

		foreach (CombatCharacter enemy in SpawnManager.Instance.enemyList)
		{
			enemy.Attack();
		}

		SpawnManager.Instance.CascadeGenericBlocks();
		SpawnManager.Instance.ShuffleEnemies();
	}

	public void SetLastActiveWarPod(WarPod warPod)
	{
		lastActiveWarPod = warPod;
	}

	#endregion

	#region Waves

	void ReportEnemiesCleared()
	{
		PlayerActionTracker.Instance.ReportAction(PlayerAction.OnAllEnemiesCleared);
	}

	void HandleWaveEnded()
	{
		currentDangerLevel++;
		if (SpawnManager.Instance.GetCurrentWave() <= SpawnManager.Instance.GetFinalWave())
		{
			Invoke("StartWave", nextWaveDelay);
		}
	}

	#endregion
}
