// The host's part of the engine: engine scenes and prefabs are not written, so each scene the game
// loads is built here in code, with the game's real components wired as the scene would hold them.
using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>Registers every scene the game loads.</summary>
	public static void Register()
	{
		// Each name maps to a builder that runs when the scene loads; Program starts with
		// Splashscreen.
		Engine.AddScene("Splashscreen", Splashscreen);
		Engine.AddScene("Preloader", Preloader);
		Engine.AddScene("Intro", Intro);
		Engine.AddScene("Menu", Menu);
		Engine.AddScene("Game", Game);
	}

	/// <summary>
	/// With a null parent the object stays at the scene root; the component returned is the one
	/// added.
	/// </summary>
	static T Add<T>(string name, Transform parent = null) where T : Component
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.SetParent(parent);
		return go.AddComponent<T>();
	}

	/// <summary>Makes a GameObject under parent, active or not.</summary>
	static GameObject Child(string name, Transform parent, bool active = true)
	{
		// Unlike Add, Child always needs a parent and returns the GameObject; inactive children
		// are the parts a component shows later.
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent);
		go.SetActive(active);
		return go;
	}

	/// <summary>The managers every scene relies on, made once and kept across scene loads.</summary>
	static void Persistent()
	{
		// Preloader, Intro, Menu and Game all call this, so once a RealTime instance exists the
		// set kept by DontDestroyOnLoad is reused instead of building another.
		if (RealTime.Instance != null)
			return;
		GameObject managers = new GameObject("Managers");
		// Kept across loads, the singletons stay the first instances, and copies made by a later
		// scene would destroy themselves.
		Object.DontDestroyOnLoad(managers);
		Transform m = managers.transform;
		Add<RealTime>("RealTime", m);
		Add<GameManager>("GameManager", m);
		Add<AudioManager>("AudioManager", m);
		Add<TransitionManager>("TransitionManager", m);
		Add<PlayerActionTracker>("PlayerActionTracker", m);
		Add<PlayFabManager>("PlayFabManager", m);
		Add<ServerTime>("ServerTime", m);
		Add<PlayerDataManager>("PlayerDataManager", m);
		Add<PartyDataManager>("PartyDataManager", m);
		Add<CharacterDataManager>("CharacterDataManager", m);
		Add<TechDataManager>("TechDataManager", m);
		Add<LootDataManager>("LootDataManager", m);
		Add<ArtifactDataManager>("ArtifactDataManager", m);
		Add<DailyTaskManager>("DailyTaskManager", m);
		Add<KTPlayManager>("KTPlayManager", m);
		Add<GameServicesManager>("GameServicesManager", m);
		Add<GameServicesReporter>("GameServicesReporter", m);
		Add<FeedbackMailer>("FeedbackMailer", m);

		BusyScreen busy = Add<BusyScreen>("BusyScreen", m);
		// The overlay starts hidden until Show.
		busy.overlay = Child("Overlay", busy.transform, false);

		GenericPromptManager prompt = Add<GenericPromptManager>("GenericPrompt", m);
		// The prompt menu starts hidden, with its three labels and cancel button under it.
		prompt.promptMenu = Child("PromptMenu", prompt.transform, false);
		prompt.titleLabel = Add<Text>("Title", prompt.promptMenu.transform);
		prompt.messageLabel = Add<Text>("Message", prompt.promptMenu.transform);
		prompt.valueLabel = Add<Text>("Value", prompt.promptMenu.transform);
		prompt.cancelButton = Child("CancelButton", prompt.promptMenu.transform);

		PushNotificationRenderer banner = Add<PushNotificationRenderer>("PushNotification", m);
		// These fields are private, so Set writes them by reflection; the push notifications
		// manager then gets this renderer.
		Set(banner, "anim", banner.gameObject.AddComponent<Animator>());
		Set(banner, "notificationLabel", Add<Text>("Label", banner.transform));
		Set(Add<ApplePushNotificationsManager>("PushNotifications", m), "notificationRenderer", banner);

		PlayerResourcesRenderer resources = Add<PlayerResourcesRenderer>("PlayerResources", m);
		resources.staminaLabel = Add<Text>("Stamina", resources.transform);
		resources.specialStaminaLabel = Add<Text>("SpecialStamina", resources.transform);
		resources.crystalLabel = Add<Text>("Crystal", resources.transform);
		// The two stamina timer labels start hidden.
		resources.staminaTimerLabel = Child("StaminaTimer", resources.transform, false).AddComponent<Text>();
		resources.specialStaminaTimerLabel = Child("SpecialStaminaTimer", resources.transform, false).AddComponent<Text>();
		Add<SpecialEventManager>("SpecialEventManager", m);
		Add<AnalyticsManager>("AnalyticsManager", m);
		Add<PurchaseValidator>("PurchaseValidator", m);
		// StaminaManager receives the resources renderer built above.
		Add<StaminaManager>("StaminaManager", m).playerResourcesRenderer = resources;
	}

	static void Splashscreen()
	{
		Add<Splashscreen>("Splashscreen");
	}

	static void Preloader()
	{
		Persistent();
		// Both children start inactive; Program waits until initLaunchCanvas becomes active before
		// pressing Play as Guest.
		Preloader preloader = Add<Preloader>("Preloader");
		preloader.initLaunchCanvas = Child("InitLaunchCanvas", preloader.transform, false);
		preloader.fakeLoaderGroup = Child("FakeLoader", preloader.transform, false);
	}

	static void Intro()
	{
		Persistent();
		// The story and the Intro component share the same C0L1 cascade level object.
		LevelData level = Level("C0L1", GamePlayType.Cascade);
		Set(Story("IntroStory"), "levelData", level);
		Set(Add<Intro>("Intro"), "levelData", level);
	}

	/// <summary>A story of three scenes, hidden until its transition's animation event shows one.</summary>
	static StoryController Story(string name, Transform parent = null)
	{
		// The three story scenes start inactive and go into the private scenes array, with an
		// Animator as transitionAnim.
		StoryController story = Add<StoryController>(name, parent);
		GameObject[] scenes = new GameObject[3];
		for (int i = 0; i < scenes.Length; i++)
			scenes[i] = Child("Scene" + i, story.transform, false);
		Set(story, "scenes", scenes);
		Set(story, "transitionAnim", story.gameObject.AddComponent<Animator>());
		return story;
	}

	/// <summary>A hero card: its name, its details, a glow and a lock cover (both off).</summary>
	static HeroCard Card(string name, Transform parent)
	{
		// A RectTransform is added first and HeroCard on the same object, with a preferred size of
		// 200 by 280; the glow and lock start off.
		HeroCard card = Add<RectTransform>(name, parent).gameObject.AddComponent<HeroCard>();
		LayoutElement layout = card.gameObject.AddComponent<LayoutElement>();
		layout.preferredWidth = 200f;
		layout.preferredHeight = 280f;
		card.nameLabel = Add<Text>("Name", card.transform);
		card.details = Child("Details", card.transform);
		card.glow = Child("Glow", card.transform, false);
		card.lockCover = Child("Lock", card.transform, false);
		return card;
	}

	static void Menu()
	{
		Persistent();
		RectTransform canvas = new GameObject("Canvas").AddComponent<RectTransform>();
		// The canvas is 1080 by 1920, the size the fitters below measure against.
		canvas.sizeDelta = new Vector2(1080f, 1920f);

		CanvasFitter fitter = Add<CanvasFitter>("HeroScroll", canvas);
		Set(fitter, "canvasRect", canvas);
		Set(fitter, "layoutElement", fitter.gameObject.AddComponent<LayoutElement>());

		IPhoneXFitter safeArea = Add<IPhoneXFitter>("SafeArea", canvas);
		Set(safeArea, "rootRect", safeArea.gameObject.AddComponent<RectTransform>());
		// Safe-area insets: 44 top, 34 bottom, 10 left, 12 right.
		Set(safeArea, "top", 44f);
		Set(safeArea, "bottom", 34f);
		Set(safeArea, "left", 10f);
		Set(safeArea, "right", 12f);

		MaskEnabler mask = Add<MaskEnabler>("HeroList", canvas);
		RectMask2D rectMask = mask.gameObject.AddComponent<RectMask2D>();
		// The RectMask2D starts disabled and is handed to MaskEnabler.
		rectMask.enabled = false;
		Set(mask, "rectMask2D", rectMask);

		PatternArranger arranger = Add<PatternArranger>("StarPattern");
		arranger.transform.position = new Vector3(2f, 3f, 0f);
		// The arranger stands at (2, 3, 0) and is given a separate Star transform.
		arranger.go = new GameObject("Star").transform;

		Rotator rotator = Add<Rotator>("Planet");
		rotator.axis = Vector3.forward;
		// The planet turns about the forward axis at speed 30.
		rotator.speed = 30f;

		PodPilot pilot = Add<PodPilot>("PodPilot");
		pilot.anim = pilot.gameObject.AddComponent<Animator>();

		Set(Add<SupportIDRenderer>("SupportID", canvas), "label", Add<Text>("SupportIDLabel", canvas));

		MenuEventManager menuEvents = Add<MenuEventManager>("MenuEvents", canvas);
		// The menu event manager holds one menu, a hidden purchase menu.
		menuEvents.menus = new[] { Child("PurchaseMenu", menuEvents.transform, false) };

		// Built before the scroll, so the scroll's handler finds it awake.
		DialogMenu dialog = Add<DialogMenu>("DialogMenu", canvas);
		dialog.menu = Child("Dialog", dialog.transform, false);

		ScrollHandler scroll = Add<ScrollHandler>("MenuScroll", canvas);
		scroll.scrollRect = scroll.gameObject.AddComponent<ScrollRect>();
		scroll.scrollSwipeManager = scroll.gameObject.AddComponent<ScrollSwipeManager>();

		// The hero panel: the team slots and the collection in its main view, the assign view
		// over it, and the drag card that carries a hero onto a slot.
		HeroPanelManager panel = Add<HeroPanelManager>("HeroPanel", canvas);
		panel.mainView = Child("MainView", panel.transform);
		// The main view starts shown and the assign view hidden; the collection card template is
		// hidden too.
		panel.assignView = Child("AssignView", panel.transform, false);
		panel.collectionCard = Card("HeroCard", panel.transform);
		panel.collectionCard.gameObject.SetActive(false);
		panel.collection = Child("Collection", panel.mainView.transform).transform;
		panel.teamCardList = new List<HeroCard>();
		for (int i = 0; i < 3; i++)
		{
			panel.teamCardList.Add(Card("TeamSlot" + i, panel.mainView.transform));
			// The three team slots stand at x = 240, 540 and 840 on y = 1200.
			panel.teamCardList[i].transform.position = new Vector3(240f + 300f * i, 1200f, 0f);
		}
		AssignmentCard drag = Add<RectTransform>("AssignmentCard", panel.transform).gameObject.AddComponent<AssignmentCard>();
		drag.originalCard = panel.collectionCard;
		drag.origin = Add<RectTransform>("CardOrigin", panel.transform);
		drag.origin.anchoredPosition = new Vector2(540f, 400f);
		// The drag card and its origin both start at (540, 400).
		drag.origin.position = drag.transform.position = new Vector3(540f, 400f, 0f);

		Dropdown sort = Add<Dropdown>("SortDropdown", panel.mainView.transform);
		sort.captionText = Add<Text>("Caption", sort.transform);
		// The dropdown gets 11 empty options that DropdownLocalizer is given to fill.
		for (int i = 0; i < 11; i++)
			sort.options.Add(new Dropdown.OptionData());
		sort.gameObject.AddComponent<DropdownLocalizer>().dropdown = sort;

		CanvasGroupController hub = Add<CanvasGroupController>("HubButtons", canvas);
		Set(hub, "canvasGroup", hub.gameObject.AddComponent<CanvasGroup>());
		// The hub buttons show when the main hub loads without events and hide on the party menu
		// or daily reward page.
		hub.showOnEvents = new[] { PlayerAction.OnLoadedMainHubWithoutEvents };
		hub.hideOnEvents = new[] { PlayerAction.OnViewPartyMenu, PlayerAction.OnViewDailyRewardPage };

		Add<AudioTrigger>("AudioTrigger", canvas);

		PuffAvatar puff = Add<PuffAvatar>("Puff", canvas);
		// Both dark screens and the flash start hidden.
		puff.darkScreen = new[] { Child("DarkScreenTop", puff.transform, false), Child("DarkScreenBottom", puff.transform, false) };
		puff.flasher = Add<CharacterFlasher>("Flasher", puff.transform);
		puff.flasher.flash = Child("Flash", puff.flasher.transform, false);

		// Shown when a season ends; storyScene 1 is SeasonEnd.
		StoryController seasonEnd = Story("SeasonEndStory", canvas);
		Set(seasonEnd, "storyScene", 1);
		// The season end story starts inactive.
		seasonEnd.gameObject.SetActive(false);
	}

	/// <summary>Sets a serialized private field, as the scene file would.</summary>
	static void Set(object component, string field, object value)
	{
		// Only non-public instance fields are looked up on the component's runtime type, so the
		// value must match that private field's type.
		component.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(component, value);
	}
}
