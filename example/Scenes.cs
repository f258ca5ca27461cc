// The host's part of the engine: engine scenes and prefabs are not written, so each scene the game
// loads is built here in code, with the game's real components wired as the scene would hold them.
using PathologicalGames;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>Registers every scene the game loads.</summary>
	public static void Register()
	{
		Engine.AddScene("Splashscreen", Splashscreen);
		Engine.AddScene("Preloader", Preloader);
		Engine.AddScene("Menu", Menu);
		Engine.AddScene("Game", Game);
	}

	static T Add<T>(string name, Transform parent = null) where T : Component
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.SetParent(parent);
		return go.AddComponent<T>();
	}

	/// <summary>The managers every scene relies on, made once and kept across scene loads.</summary>
	static void Persistent()
	{
		if (RealTime.Instance != null)
			return;
		GameObject managers = new GameObject("Managers");
		Object.DontDestroyOnLoad(managers);
		Add<RealTime>("RealTime", managers.transform);
	}

	static void Splashscreen()
	{
		Add<Splashscreen>("Splashscreen");
	}

	static void Preloader()
	{
		Persistent();
	}

	static void Menu()
	{
		Persistent();
		RectTransform canvas = new GameObject("Canvas").AddComponent<RectTransform>();
		canvas.sizeDelta = new Vector2(1080f, 1920f);

		CanvasFitter fitter = Add<CanvasFitter>("HeroScroll", canvas);
		Set(fitter, "canvasRect", canvas);
		Set(fitter, "layoutElement", fitter.gameObject.AddComponent<LayoutElement>());

		IPhoneXFitter safeArea = Add<IPhoneXFitter>("SafeArea", canvas);
		Set(safeArea, "rootRect", safeArea.gameObject.AddComponent<RectTransform>());
		Set(safeArea, "top", 44f);
		Set(safeArea, "bottom", 34f);
		Set(safeArea, "left", 10f);
		Set(safeArea, "right", 12f);

		MaskEnabler mask = Add<MaskEnabler>("HeroList", canvas);
		RectMask2D rectMask = mask.gameObject.AddComponent<RectMask2D>();
		rectMask.enabled = false;
		Set(mask, "rectMask2D", rectMask);

		PatternArranger arranger = Add<PatternArranger>("StarPattern");
		arranger.transform.position = new Vector3(2f, 3f, 0f);
		arranger.go = new GameObject("Star").transform;

		Rotator rotator = Add<Rotator>("Planet");
		rotator.axis = Vector3.forward;
		rotator.speed = 30f;

		PodPilot pilot = Add<PodPilot>("PodPilot");
		pilot.anim = pilot.gameObject.AddComponent<Animator>();
	}

	static void Game()
	{
		Persistent();
		SpawnPool effects = PoolManager.Pools.Create("Effects");
		Shield shield = Add<Shield>("Shield");
		shield.shieldValueLabel = Add<Text>("ShieldValue", shield.transform);
		effects.AddPrefab(shield.transform);
	}

	/// <summary>Sets a serialized private field, as the scene file would.</summary>
	static void Set(object component, string field, object value)
	{
		component.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(component, value);
	}
}
