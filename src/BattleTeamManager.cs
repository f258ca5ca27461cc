using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's three war pods, each set up with the hero of its party slot and that hero's card.
/// A slot without a hero keeps a pod named "DummyPod", hidden.
/// </summary>
public class BattleTeamManager : MonoBehaviour
{
	static BattleTeamManager _instance;
	public static BattleTeamManager Instance { get { return _instance; } }

	public WarPod[] warPods;
	public HeroCard[] heroCards;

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

	void Start()
	{
		List<string> party = PartyDataManager.Instance.GetActivePartyData().party0;
		for (int i = 0; i < warPods.Length; i++)
		{
			Character hero = CharacterDataManager.Instance.GetHeroes().Find(h => h.name == party[i]);
			if (hero == null)
			{
				warPods[i].name = "DummyPod";
				warPods[i].root.gameObject.SetActive(false);
				continue;
			}

			warPods[i].InitializeStats(hero, hero.level);
			heroCards[i].SetCharacterData(hero);
			warPods[i].SetHeroCard(heroCards[i]);
		}
	}

	/// <summary>
	/// The pods still standing.
	/// </summary>
	public List<CombatCharacter> GetActivePods()
	{
		List<CombatCharacter> pods = new List<CombatCharacter>();
		foreach (WarPod pod in warPods)
		{
			if (pod.name != "DummyPod" && pod.root.gameObject.activeSelf)
				pods.Add(pod);
		}
		return pods;
	}
}
