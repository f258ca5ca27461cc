/*
 * Implements a draggable singleton card for putting a hero into one of three team slots. Awake
 * clones originalCard as a child that acts as the visible card. Initialize must run before a drag,
 * because it copies the hero's data onto that clone and makes all three slots available again.
 * While dragging, the nearest allowed team card within distanceThreshold glows. On release over a
 * target, AssignCharacter edits the active party's party0, saves it, refreshes the hero panels
 * over the next frames and moves the card back to origin.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class AssignmentCard : MonoBehaviour, IDragHandler, IEndDragHandler, IBeginDragHandler
{
	 /// <summary>
	 /// Awake fills this: the first instance to wake becomes the instance, and any later one
	 /// destroys its own GameObject.
	 /// </summary>
	 private static AssignmentCard _instance;
	public static AssignmentCard Instance { get { return _instance; } }
	public RectTransform origin;
	public Camera eventCamera;
	public Vector3 offset;
	
	public HeroCard originalCard;
	private HeroCard inputCard;
	private HeroCard	assignmentCard;
	private HeroCard targetCard;
	private HeroCard lastTargetCard;
	private RectTransform cardTransform;
	private string inputCardHeroName = string.Empty;

	private float distance;
	
	public float distanceThreshold = 100f;

	[SerializeField]
	private int[] assignability = {1, 1, 1};
	
	private void Awake()
	{
		if(_instance == null)
			_instance = this;
		// Destroy takes effect later in the frame, so the rest of Awake still runs on a duplicate
		// before it goes away.
		if(_instance != this)
			GameObject.Destroy(gameObject);

		if (cardTransform == null)
			cardTransform = GetComponent<RectTransform>();

		var cardInstance = Instantiate(originalCard.gameObject, transform);

		cardInstance.transform.SetParent(transform);
		assignmentCard = cardInstance.GetComponent<HeroCard>();
		cardInstance.transform.position = transform.position;

		var layout = cardInstance.GetComponent<LayoutElement>();
		// The clone's size comes from its LayoutElement's preferred width and height, so
		// originalCard needs a LayoutElement.
		var sizeDelta = new Vector2(layout.preferredWidth, layout.preferredHeight);
		cardInstance.GetComponent<RectTransform>().sizeDelta = sizeDelta;
		cardInstance.SetActive(true);
	}

	public void Initialize(HeroCard _card)
	{
		cardTransform.anchoredPosition = origin.anchoredPosition;
		
		inputCard = _card;
		// The name is cached here because AssignCharacter later works with this string rather than
		// with inputCard.
		inputCardHeroName = inputCard.characterData.name;
		assignmentCard.SetCharacterData(inputCard.characterData);
		assignmentCard.SetOwnership(true);
		assignmentCard.SetCardDisplay(false);
		
		SetAssignability(1, 1, 1);
	}

	public void SetAssignability(int slot0, int slot1, int slot2)
	{
		assignability[0] = slot0;
		assignability[1] = slot1;
		assignability[2] = slot2;
	}
	
	public void OnBeginDrag(PointerEventData eventData)
	{
		AudioManager.Instance.Play("event:/UI/PickUpCard", 0f, Vector3.zero);
		targetCard = null;
	}

	public void OnDrag(PointerEventData eventData)
	{
		cardTransform.transform.position = eventData.position;
		// 10000 serves as a start value above any usual threshold, so the closest allowed slot
		// under distanceThreshold wins. For example, with a threshold of 100 and slots at 80 and
		// 60, slot 1 is picked at 80, then replaced by the slot at 60.
		distance = 10000;
		targetCard = null;
		for (int i = 0; i < 3; i++)
		{
			if (assignability[i] == 0)
				continue;
			
			var _dist = Vector3.Distance(cardTransform.transform.position, HeroPanelManager.Instance.teamCardList[i].transform.position);
			// Only allowed slots have their glow cleared here. A slot whose glow is cleared and is
			// picked again gets it back below in the same frame.
			HeroPanelManager.Instance.teamCardList[i].glow.SetActive(false);
			if (_dist < distanceThreshold && _dist < distance)
			{
				distance = _dist;
				targetCard = HeroPanelManager.Instance.teamCardList[i];
			}
		}

		if (targetCard)
		{
			// The hover sound plays only when the target differs from the previous frame's target,
			// which is kept in lastTargetCard.
			if (lastTargetCard != targetCard)
			{
				AudioManager.Instance.Play("event:/UI/HoverCard", 0f, Vector3.zero);
			}
			targetCard.glow.SetActive(true);
		}
		
		lastTargetCard = targetCard;
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		for (int i = 0; i < 3; i++)
		{
			// All three glows are cleared, including those of slots left out of targeting.
			HeroPanelManager.Instance.teamCardList[i].glow.SetActive(false);
		}

		if (targetCard != null)
		{
			StartCoroutine(AssignCharacter());
		}
		else
		{
			AudioManager.Instance.Play("event:/UI/DropCard", 0f, Vector3.zero);
			cardTransform.position = origin.position;
		}
	}

	private IEnumerator AssignCharacter()
	{
		AudioManager.Instance.Play("event:/UI/AssignCard", 0f, Vector3.zero);
		PartyData partyData = PartyDataManager.Instance.GetActivePartyData();
		string assignCharacter = inputCardHeroName;
		string targetCharacter = targetCard.characterData.name;
		int indexOfDuplicate = -1;

		// This swaps heroes when the dragged hero is already in the party. With [A,B,C], dropping
		// C on A gives [C,B,A]. Dropping D, which is not in the party, on A gives [D,B,C].
		if (partyData.party0.Contains(assignCharacter))
		{
			indexOfDuplicate = partyData.party0.IndexOf(assignCharacter);
		}

		partyData.party0[partyData.party0.IndexOf(targetCharacter)] = assignCharacter;

		if (indexOfDuplicate != -1)
		{
			partyData.party0[indexOfDuplicate] = targetCharacter;
		}
				
		PlayerActionTracker.Instance.ReportAction(PlayerAction.OnAssignedHero);
		PlayerActionTracker.Instance.ReportAction(PlayerAction.OnDismissAssignHeroPage);

		switch (HeroPanelManager.Instance.panelMode)
		{
			case HeroPanelMode.NORMAL:
				PlayerActionTracker.Instance.ReportAction(PlayerAction.OnViewPartyMenu);
				break;
			case HeroPanelMode.COMBAT_SETUP:
				PlayerActionTracker.Instance.ReportAction(PlayerAction.OnViewCombatSetup);
				break;
			case HeroPanelMode.EVENT_COMBAT_SETUP:
				PlayerActionTracker.Instance.ReportAction(PlayerAction.OnViewEventCombatSetup);
				break;
		}
		
		// The party is saved before the refresh, so the panels are rebuilt from the new data one
		// frame later.
		PartyDataManager.Instance.SaveNewParty(partyData);
		
		yield return null;
		
		HeroPanelManager.Instance.RefreshTeam(RefreshMode.ALL);
		HeroPanelManager.Instance.RefreshCollection(RefreshMode.ALL);
		HeroPanelManager.Instance.ShowMainView();
		
		yield return null;
		
		cardTransform.position = origin.position;
		// Stops this coroutine and any other coroutine running on this component.
		StopAllCoroutines();
	}
}
