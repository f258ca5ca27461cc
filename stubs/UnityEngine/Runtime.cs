// Stand-in for Unity's runtime services: Time, Debug, Application, PlayerPrefs (in memory),
// JsonUtility, WWW, Input, SystemInfo, Resources, the scene manager, the inspector attributes and
// the plain components Animator, Camera and CanvasGroup. What the device or the editor would set
// is settable by the host here.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		internal static double timeAsDouble;
		static double realTime;

		public static float time { get { return (float)timeAsDouble; } }
		public static float deltaTime { get; private set; }
		public static float timeScale { get; set; } = 1f;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float realtimeSinceStartup { get { return (float)realTime; } }

		internal static void Advance(float realDelta)
		{
			deltaTime = realDelta * timeScale;
			timeAsDouble += deltaTime;
			realTime += realDelta;
		}

		internal static void Reset()
		{
			timeAsDouble = 0;
			realTime = 0;
			deltaTime = 0f;
			timeScale = 1f;
			fixedDeltaTime = 0.02f;
		}
	}

	public enum LogType
	{
		Error,
		Assert,
		Warning,
		Log,
		Exception
	}

	/// <summary>Writes to the console and raises Application.logMessageReceived.</summary>
	public class Debug
	{
		public static void Log(object message)
		{
			Write(message, LogType.Log);
		}

		public static void LogWarning(object message)
		{
			Write(message, LogType.Warning);
		}

		public static void LogError(object message)
		{
			Write(message, LogType.Error);
		}

		public static void LogException(Exception exception)
		{
			Write(exception, LogType.Exception);
		}

		static void Write(object message, LogType type)
		{
			string text = message == null ? "Null" : message.ToString();
			Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
			Application.Log(text, type);
		}
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public enum RuntimePlatform
	{
		Android,
		IPhonePlayer
	}

	public class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;

		/// <summary>Set by the host to play the device's connection.</summary>
		public static NetworkReachability internetReachability { get; set; }
		public static string identifier { get; set; }
		/// <summary>Set by the host to play the device the game runs on (Android by default, the build's platform).</summary>
		public static RuntimePlatform platform { get; set; }
		public static bool isEditor { get { return false; } }
		/// <summary>The last address OpenURL was given (there is no browser or mail client here).</summary>
		public static string openedURL { get; private set; }

		public static void OpenURL(string url)
		{
			openedURL = url;
			Debug.Log("OpenURL: " + url);
		}

		internal static void Log(string text, LogType type)
		{
			logMessageReceived?.Invoke(text, string.Empty, type);
		}

		internal static void Reset()
		{
			internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			identifier = "com.example.game";
			platform = RuntimePlatform.Android;
			openedURL = null;
		}

		static Application()
		{
			Reset();
		}
	}

	public sealed class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			object v;
			return prefs.TryGetValue(key, out v) && v is int i ? i : 0;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			object v;
			return prefs.TryGetValue(key, out v) && v is string text ? text : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static void DeleteKey(string key)
		{
			prefs.Remove(key);
		}

		public static bool HasKey(string key)
		{
			return prefs.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public static class JsonUtility
	{
		static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public static string ToJson(object obj)
		{
			return JsonSerializer.Serialize(obj, obj.GetType(), options);
		}

		public static T FromJson<T>(string json)
		{
			return JsonSerializer.Deserialize<T>(json, options);
		}
	}

	public class WWW
	{
		public static string EscapeURL(string s)
		{
			return WebUtility.UrlEncode(s);
		}
	}

	public class Input
	{
		/// <summary>Set by the host to play fingers on the screen.</summary>
		public static int touchCount { get; set; }
	}

	public sealed class SystemInfo
	{
		public static string deviceModel { get; set; }
		public static string operatingSystem { get; set; }
		public static string deviceUniqueIdentifier { get; set; }

		internal static void Reset()
		{
			deviceModel = "Stand-in Device";
			operatingSystem = "Android OS (stand-in)";
			deviceUniqueIdentifier = "device-0001";
		}

		static SystemInfo()
		{
			Reset();
		}
	}

	public sealed class Resources
	{
		/// <summary>Either slash separates folders.</summary>
		public static Object Load(string path)
		{
			return Engine.Load(path);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public readonly string header;

		public HeaderAttribute(string header)
		{
			this.header = header;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SpaceAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class ContextMenu : Attribute
	{
		public readonly string menuItem;

		public ContextMenu(string itemName)
		{
			menuItem = itemName;
		}
	}

	/// <summary>Plays no animation: it records each state it is asked to play.</summary>
	public sealed class Animator : Behaviour
	{
		public List<string> played = new List<string>();

		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
		{
			played.Add(stateName);
		}
	}

	public sealed class Camera : Behaviour
	{
	}

	public sealed class CanvasGroup : Behaviour
	{
		public float alpha = 1f;
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}

namespace UnityEngine.SceneManagement
{
	using UnityEngine.Events;

	public struct Scene
	{
		public string name { get; internal set; }
	}

	public enum LoadSceneMode
	{
		Single,
		Additive
	}

	public class SceneManager
	{
		/// <summary>Raised once a loaded scene's objects are awake.</summary>
		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

		internal static void Loaded(string name)
		{
			sceneLoaded?.Invoke(new Scene { name = name }, LoadSceneMode.Single);
		}

		public static Scene GetActiveScene()
		{
			return new Scene { name = Engine.activeScene };
		}

		/// <summary>Destroys the current scene's objects but those kept by DontDestroyOnLoad and
		/// builds the named scene as the host registered it; within a frame, after that frame.</summary>
		public static void LoadScene(string sceneName)
		{
			Engine.LoadScene(sceneName);
		}
	}
}
