using System.Collections.Generic;
using UnityEngine;

public enum HeroPanelMode
{
	NORMAL,
	COMBAT_SETUP,
	EVENT_COMBAT_SETUP
}

/// <summary>
/// ALL, the only mode, refreshes every card.
/// </summary>
public enum RefreshMode
{
	ALL
}

/// <summary>
/// The hero panel: the three team slots showing the active party, the collection showing the
/// player's heroes, and the assign view over its main view.
/// </summary>
public class HeroPanelManager : MonoBehaviour
{
	static HeroPanelManager _instance;
	public static HeroPanelManager Instance { get { return _instance; } }

	public List<HeroCard> teamCardList;
	public HeroPanelMode panelMode;
	public Transform collection;
	public HeroCard collectionCard;
	public GameObject mainView;
	public GameObject assignView;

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

	// The panel shows the party and the heroes from the start.
	void Start()
	{
		RefreshTeam(RefreshMode.ALL);
		RefreshCollection(RefreshMode.ALL);
	}

	#region Views

	public void RefreshTeam(RefreshMode mode)
	{
		List<string> party = PartyDataManager.Instance.GetActivePartyData().party0;
		List<Character> heroes = CharacterDataManager.Instance.GetHeroes();
		for (int i = 0; i < teamCardList.Count; i++)
		{
			teamCardList[i].SetCharacterData(heroes.Find(hero => hero.name == party[i]));
		}
	}

	/// <summary>
	/// One card a hero, made again from collectionCard.
	/// </summary>
	public void RefreshCollection(RefreshMode mode)
	{
		foreach (Transform card in collection)
		{
			Destroy(card.gameObject);
		}

		foreach (Character hero in CharacterDataManager.Instance.GetHeroes())
		{
			HeroCard card = Instantiate(collectionCard, collection);
			card.SetCharacterData(hero);
			card.gameObject.SetActive(true);
		}
	}

	public void ShowMainView()
	{
		assignView.SetActive(false);
		mainView.SetActive(true);
	}

	#endregion
}
