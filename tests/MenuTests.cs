/*
 * Drives the Menu scene's hero panel through the AssignmentCard singleton. A collection card is
 * picked up, dragged over team slots and dropped; the tests then read the party saved in
 * PlayerPrefs and the player actions and sounds captured in the log. The helpers wrap that
 * pick-drag-drop sequence, so each test only sets up data and positions. Further tests cover the
 * localized sort dropdown, the ScrollHandler lock that follows DialogMenu and the daily reward
 * page, CanvasGroupController's show and hide actions, AudioTrigger's music fades, and
 * PuffAvatar's dark screens and flasher.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The hero panel and the menu's helpers, in the example's Menu scene.</summary>
public class MenuTests : SceneTest
{
	HeroPanelManager panel;
	AssignmentCard drag;

	void LoadMenu()
	{
		SceneManager.LoadScene("Menu");
		// One 0.02 s step runs the scene's first frame before HeroPanelManager.Instance and
		// AssignmentCard.Instance are read, so both refer to the objects of this load.
		Engine.Step(0.02f);
		panel = HeroPanelManager.Instance;
		drag = AssignmentCard.Instance;
	}

	HeroCard Slot(int i)
	{
		return panel.teamCardList[i];
	}

	HeroCard Collected(string hero)
	{
		// Searches the collection's child cards for the one whose character has the given name.
		// First throws if no card matches.
		return panel.collection.Cast<Transform>().Select(t => t.GetComponent<HeroCard>()).First(c => c.characterData.name == hero);
	}

	void DragTo(Vector3 position)
	{
		drag.OnDrag(new PointerEventData { position = position });
	}

	/// <summary>Picks the hero up, drags it to the point and drops it, then lets the assignment run.</summary>
	void Drop(string hero, Vector3 position)
	{
		drag.Initialize(Collected(hero));
		drag.OnBeginDrag(new PointerEventData());
		DragTo(position);
		drag.OnEndDrag(new PointerEventData { position = position });
		// The 0.06 s run lets the timed part of the assignment finish before the party, the slots
		// and the log are checked.
		Engine.Run(0.06f);
	}

	static string[] Party()
	{
		// Reads the party saved under the PartyData key; only party0 is compared.
		return JsonUtility.FromJson<PartyData>(PlayerPrefs.GetString(nameof(PartyData))).party0.ToArray();
	}

	bool[] Glows()
	{
		return panel.teamCardList.Select(c => c.glow.activeSelf).ToArray();
	}

	int Sounds(string sound)
	{
		// Sound lines are logged as "Sound: event:/UI/<name>", so Sounds("HoverCard") counts each
		// hover sound played.
		return log.Count(l => l == "Sound: event:/UI/" + sound);
	}

	#region Hero assignment

	[Fact]
	public void DroppingAHeroOnASlotPutsItInThePartyAndShowsTheMainView()
	{
		// Saving a CharacterData that holds Boaris before the load puts a Boaris card into the
		// collection.
		CharacterData heroes = new CharacterData();
		heroes.heroes.Add(new Character { name = "Boaris" });
		PlayerPrefs.SetString(nameof(CharacterData), JsonUtility.ToJson(heroes));
		LoadMenu();
		panel.assignView.SetActive(true);
		HeroCard picked = Collected("Boaris");
		drag.Initialize(picked);
		Assert.Equal("Boaris", drag.transform.GetChild(0).GetComponent<HeroCard>().nameLabel.text);

		Drop("Boaris", Slot(1).transform.position);
		// The starting party is Buddy, Chloe, Sparky, as the swap test below also shows. Dropping
		// on slot 1 replaces Chloe, giving Buddy, Boaris, Sparky.
		Assert.Equal(new[] { "Buddy", "Boaris", "Sparky" }, Party());
		Assert.Equal("Boaris", Slot(1).nameLabel.text);
		// The picked card has been destroyed, so Unity's == null is true for it, yet the
		// collection holds a Boaris card again: a fresh one has taken its place.
		Assert.True(picked == null && Collected("Boaris") != null);
		Assert.Subset(log.ToHashSet(), new[] { "Player action: OnAssignedHero", "Player action: OnDismissAssignHeroPage", "Player action: OnViewPartyMenu" }.ToHashSet());
		Assert.False(panel.assignView.activeSelf);
		// After the drop, the drag card is sent back to its origin.
		Assert.Equal(drag.origin.position, drag.transform.position);
	}

	[Theory]
	[InlineData(HeroPanelMode.COMBAT_SETUP, "OnViewCombatSetup")]
	[InlineData(HeroPanelMode.EVENT_COMBAT_SETUP, "OnViewEventCombatSetup")]
	public void DroppingAPartyHeroOnAnotherSlotSwapsTheTwoAndReportsTheModesView(HeroPanelMode mode, string action)
	{
		LoadMenu();
		panel.panelMode = mode;
		// Sparky sits in slot 2, so dropping it on slot 0 swaps it with Buddy: Buddy, Chloe,
		// Sparky becomes Sparky, Chloe, Buddy.
		Drop("Sparky", Slot(0).transform.position);
		Assert.Equal(new[] { "Sparky", "Chloe", "Buddy" }, Party());
		// In the setup modes, the mode's own view action is reported, and the party menu view is
		// not.
		Assert.Contains("Player action: " + action, log);
		Assert.DoesNotContain("Player action: OnViewPartyMenu", log);
	}

	[Fact]
	public void DraggingGlowsTheNearestAssignableSlotWithinTheThreshold()
	{
		LoadMenu();
		// In this layout the pointer is 40 to the right of slot 0, and slot 1 is moved a further
		// 70 to the right. Slot 0 is therefore the nearer slot, at 40, and slot 1 is at 70.
		Vector3 point = Slot(0).transform.position + new Vector3(40f, 0f, 0f);
		Slot(1).transform.position = point + new Vector3(70f, 0f, 0f);
		drag.Initialize(Collected("Buddy"));
		// Even so, slot 1 is the one that glows after SetAssignability(0, 1, 1), so that call
		// keeps slot 0 out of the nearest-slot choice.
		drag.SetAssignability(0, 1, 1);
		DragTo(point);
		Assert.Equal(new[] { false, true, false }, Glows());

		// Initializing again lets the nearer slot 0 glow. The repeated drag to the same point
		// plays no sound, so the total is 2 hover sounds: one when slot 1 glowed and one when slot
		// 0 glowed.
		drag.Initialize(Collected("Buddy"));
		DragTo(point);
		DragTo(point);
		Assert.Equal(new[] { true, false, false }, Glows());
		Assert.Equal(2, Sounds("HoverCard"));
		// Moving 100 up puts slot 0 about 107.7 away (sqrt(40² + 100²)) and slot 1 about 122 away.
		// Neither glows, so the threshold lies between 70 and 107.7.
		DragTo(point + new Vector3(0f, 100f, 0f));
		Assert.Equal(new[] { false, false, false }, Glows());
	}

	[Fact]
	public void DroppingAwayFromEverySlotPutsTheCardBack()
	{
		LoadMenu();
		// The point (540, 800) is away from every slot, so the drop only plays DropCard, returns
		// the card to its origin and writes no party.
		Drop("Chloe", new Vector3(540f, 800f, 0f));
		Assert.Equal(1, Sounds("DropCard"));
		Assert.Equal(0, Sounds("AssignCard"));
		Assert.Equal(drag.origin.position, drag.transform.position);
		Assert.Equal(string.Empty, PlayerPrefs.GetString(nameof(PartyData)));
	}

	#endregion

	[Fact]
	public void TheSortOptionsAndCaptionTakeTheLanguagesTextsInUpperCaseOnEachEnable()
	{
		LoadMenu();
		Dropdown sort = Find<DropdownLocalizer>().dropdown;
		// The eleven sort options come out in upper case for language 0, and the caption shows the
		// first, selected option.
		Assert.Equal(new[] { "LEVEL", "RANK", "POWER", "HP", "COLOR", "COMBAT", "INTEL", "SUPPORT", "MEDIC", "QUANTITY", "RARITY" }, sort.options.Select(o => o.text));
		Assert.Equal("LEVEL", sort.captionText.text);
		GameManager.language = 2;
		// The localizer picks up the new language when the dropdown is enabled again, so the
		// object is switched off and on.
		sort.gameObject.SetActive(false);
		sort.gameObject.SetActive(true);
		Assert.Equal("STUFE", sort.options[0].text);
		Assert.Equal("STUFE", sort.captionText.text);
	}

	#region Scroll lock

	static bool[] ScrollEnabled(ScrollHandler scroll)
	{
		// The pair is [ScrollRect enabled, swipe manager enabled]; the two are locked and unlocked
		// together.
		return new[] { scroll.scrollRect.enabled, scroll.scrollSwipeManager.enabled };
	}

	[Fact]
	public void AShownDialogLocksTheScrollAndAHiddenOneUnlocksIt()
	{
		LoadMenu();
		ScrollHandler scroll = Find<ScrollHandler>();
		DialogMenu.Instance.Show();
		Assert.Equal(new[] { false, false }, ScrollEnabled(scroll));
		DialogMenu.Instance.Hide();
		Assert.Equal(new[] { true, true }, ScrollEnabled(scroll));
	}

	[Fact]
	public void EnablingSyncsWithTheDialogAndTheDailyRewardPageUnlocks()
	{
		LoadMenu();
		ScrollHandler scroll = Find<ScrollHandler>();
		// While the ScrollHandler is disabled, showing the dialog leaves scrolling unlocked.
		// Enabling the handler afterwards catches up with the dialog already showing and locks
		// both.
		scroll.enabled = false;
		DialogMenu.Instance.Show();
		Assert.Equal(new[] { true, true }, ScrollEnabled(scroll));
		scroll.enabled = true;
		Assert.Equal(new[] { false, false }, ScrollEnabled(scroll));
		scroll.enabled = false;
		// Hiding the dialog while the handler is off is caught up on the next enable in the same
		// way, which unlocks scrolling.
		DialogMenu.Instance.Hide();
		scroll.enabled = true;
		Assert.Equal(new[] { true, true }, ScrollEnabled(scroll));

		DialogMenu.Instance.Show();
		// OnViewDailyRewardPage unlocks scrolling even though the dialog is still showing.
		PlayerActionTracker.Instance.ReportAction(PlayerAction.OnViewDailyRewardPage);
		Assert.Equal(new[] { true, true }, ScrollEnabled(scroll));
	}

	#endregion

	[Fact]
	public void TheCanvasGroupShowsOnItsShowActionsAndHidesOnItsHideActionsShowWinning()
	{
		LoadMenu();
		CanvasGroupController hub = Find<CanvasGroupController>();
		CanvasGroup group = hub.GetComponent<CanvasGroup>();
		// Appending the show actions to the hide list puts showOnEvents[0] in both lists at once.
		hub.hideOnEvents = hub.hideOnEvents.Concat(hub.showOnEvents).ToArray();
		PlayerActionTracker.Instance.ReportAction(hub.hideOnEvents[0]);
		Assert.Equal(0f, group.alpha);
		// That shared action leaves alpha at 1, so showing wins when an action is in both lists.
		PlayerActionTracker.Instance.ReportAction(hub.showOnEvents[0]);
		Assert.Equal(1f, group.alpha);
	}

	[Fact]
	public void AudioTriggersPlayAOneShotAndPlayStopAndFadeTheMusic()
	{
		LoadMenu();
		AudioTrigger trigger = Find<AudioTrigger>();
		AudioManager audio = AudioManager.Instance;
		trigger.PlayAudio("event:/UI/Confirm");
		Assert.Equal(1, Sounds("Confirm"));
		trigger.FadeToMuteBGM();
		// The mute fade reaches a volume of 0 within 1 s.
		Engine.Run(1f);
		Assert.Equal(0f, audio.bgmVolume, 3);
		trigger.PlayBGM("event:/BGM/MarchLoop");
		// PlayBGM switches the track and brings the volume back to 1 within a second.
		Engine.Run(1f);
		Assert.Equal("event:/BGM/MarchLoop", audio.currentBGM);
		Assert.Equal(1f, audio.bgmVolume, 3);
		trigger.FadeBGM();
		Engine.Run(1f);
		// FadeBGM takes the volume from 1 to 0.55 after one second (1 - 0.45) and to 0.1 after
		// two.
		Assert.Equal(0.55f, audio.bgmVolume, 3);
		Engine.Run(1f);
		Assert.Equal(0.1f, audio.bgmVolume, 3);
		trigger.StopBGM();
		// StopBGM clears the current track and resets the volume to 1.
		Engine.Run(1f);
		Assert.Equal(string.Empty, audio.currentBGM);
		Assert.Equal(1f, audio.bgmVolume, 3);
	}

	[Fact]
	public void ThePuffAvatarsDarkScreensShowTogetherAndItsFlasherTogglesAndFlashes()
	{
		LoadMenu();
		PuffAvatar puff = Find<PuffAvatar>();
		puff.ToggleDarkScreen(true);
		Assert.All(puff.darkScreen, s => Assert.True(s.activeSelf));
		puff.ToggleDarkScreen(false);
		Assert.DoesNotContain(puff.darkScreen, s => s.activeSelf);
		puff.ToggleFlasher(true);
		Assert.True(puff.flasher.flash.activeSelf);
		puff.ToggleFlasher(false);
		// ToggleFlasher(false) clears the flash first. Flash then turns it on, and it goes off
		// again within 0.1 s.
		puff.Flash();
		Assert.True(puff.flasher.flash.activeSelf);
		Engine.Run(0.1f);
		Assert.False(puff.flasher.flash.activeSelf);
	}
}
