using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in is one world shared by the whole process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh start of the game would: an empty world with the example's scenes
/// registered, and no handler or login left on the game's static events and flags.
/// </summary>
public abstract class SceneTest : IDisposable
{
	protected readonly List<string> log = new List<string>();

	protected SceneTest()
	{
		Engine.Reset();
		foreach (Type t in typeof(GameManager).Assembly.GetTypes())
			if (!t.ContainsGenericParameters)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (typeof(Delegate).IsAssignableFrom(f.FieldType) && !f.IsInitOnly)
						f.SetValue(null, null);
		typeof(PlayFabManager).GetField("_loggedIn", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
		GameManager.language = 0;
		Application.logMessageReceived += Capture;
		Scenes.Register();
	}

	public void Dispose()
	{
		Application.logMessageReceived -= Capture;
	}

	void Capture(string text, string stack, LogType type)
	{
		log.Add(text);
	}

	protected static T Find<T>() where T : Object
	{
		return Object.FindObjectOfType<T>();
	}

	/// <summary>The player data kept on the device, as an earlier session left it.</summary>
	protected static void SaveOnDevice(PlayerData data)
	{
		PlayerPrefs.SetString(nameof(PlayerData), JsonUtility.ToJson(data));
	}

	protected static string Prompt(Google2u.PromptsDB.rowIds row)
	{
		return Google2u.PromptsDB.Instance.GetRow(row).GetStringDataByIndex(0);
	}

	/// <summary>The text on the notification banner.</summary>
	protected static string Banner()
	{
		return PushNotificationRenderer.Instance.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text;
	}

	/// <summary>The message of the prompt showing, or null when none is.</summary>
	protected static string PromptMessage()
	{
		GenericPromptManager prompt = GenericPromptManager.Instance;
		return prompt.promptMenu.activeSelf ? prompt.messageLabel.text : null;
	}
}
