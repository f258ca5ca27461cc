using UnityEngine;

/// <summary>
/// The team's chances, in percent, of an extra special block when one spawns. The one chance for
/// Boom blocks also serves Beam blocks, as SpawnManager calls it for both.
/// </summary>
public class AbilityManager : MonoBehaviour
{
	static AbilityManager _instance;
	public static AbilityManager Instance { get { return _instance; } }

	public float extraBoomBlockChance;
	public float extraLifeBlockChance;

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

	public bool ExtraBoomBlockCheck()
	{
		return Random.Range(0f, 100f) < extraBoomBlockChance;
	}

	public bool ExtraLifeBlockCheck()
	{
		return Random.Range(0f, 100f) < extraLifeBlockChance;
	}
}
