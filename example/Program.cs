// The program a user starts: it plays the engine's part. It loads the splash screen, runs frames,
// and presses the buttons a new player would press (Play as Guest, the story's Skip, then a war
// pod's super attack and the end of the turn), while the game's log is printed.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public static class Program
{
	const float Frame = 0.02f;

	public static int Main()
	{
		Scenes.Register();
		SceneManager.LoadScene("Splashscreen");

		Preloader preloader = null;
		if (!RunUntil("the first-time canvas", () => (preloader = Object.FindObjectOfType<Preloader>()) != null && preloader.initLaunchCanvas.activeSelf))
			return 1;
		Press("Play as Guest");
		preloader.PlayAsGuest();

		if (!RunUntil("the intro story", () => Object.FindObjectOfType<StoryController>() != null))
			return 1;
		Engine.Run(1f);
		Press("Skip");
		Object.FindObjectOfType<StoryController>().Skip();

		if (!RunUntil("the first wave", () => SpawnManager.Instance != null && PlayerController.Instance.isActiveAndReady))
			return 1;
		SpawnManager spawn = SpawnManager.Instance;
		Print(string.Format("Wave {0}: {1} enemies and {2} blocks stand on the grid", spawn.GetCurrentWave(), spawn.enemyList.Count, spawn.GetBlockList().Count));

		WarPod pod = BattleTeamManager.Instance.warPods[2];
		int[] health = spawn.enemyList.Select(e => e.combatData.hp).ToArray();
		Press(pod.combatData.name + "'s super attack, " + pod.combatData.super);
		pod.SuperAttack();
		if (!RunUntil("the super attack's hit", () => spawn.enemyList.Count < health.Length || spawn.enemyList.Select(e => e.combatData.hp).Sum() < health.Sum()))
			return 1;
		Print(string.Format("The super attack hit: {0} of {1} enemies left", spawn.enemyList.Count, health.Length));

		Press("End Turn");
		CombatManager.Instance.EndTurn();
		if (!RunUntil("the next round", () => PlayerController.Instance.isActiveAndReady))
			return 1;
		Print(string.Format("Team health {0}, {1} enemies and {2} blocks on the grid", HealthMeterManager.Instance.currentHealth, spawn.enemyList.Count, spawn.GetBlockList().Count));
		return 0;
	}

	/// <summary>Runs frames until the condition holds, a minute at most.</summary>
	static bool RunUntil(string what, Func<bool> condition)
	{
		for (float t = 0f; t < 60f; t += Frame)
		{
			if (condition())
				return true;
			Engine.Step(Frame);
		}
		Print("Gave up waiting for " + what);
		return false;
	}

	static void Press(string button)
	{
		Print("[press] " + button);
	}

	static void Print(string line)
	{
		Console.WriteLine(">> " + line);
	}
}
