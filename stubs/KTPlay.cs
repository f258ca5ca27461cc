// Stand-in for the KTPlay SDK (a sign-in and community service): the login view signs in a local
// account, or answers an error, as the host sets.
using UnityEngine;

public class KTUser
{
	public string userId;
	public string nickname;
}

public class KTError
{
	public string description;
}

public class KTPlay
{
	/// <summary>Set by the host: false plays a device the SDK does not support.</summary>
	public static bool enabled = true;

	static KTPlay()
	{
		Engine.resetting += () =>
		{
			enabled = true;
			KTAccountManager.Reset();
		};
	}

	public static bool IsEnabled()
	{
		return enabled;
	}
}

public class KTAccountManager
{
	public delegate void KTLoginDelegate(KTUser user, KTError error);

	/// <summary>Set by the host: the account the login view signs in.</summary>
	public static KTUser account;
	/// <summary>Set by the host: when not null, the login view answers this error instead.</summary>
	public static string refusal;
	static KTUser current;

	static KTAccountManager()
	{
		Reset();
	}

	internal static void Reset()
	{
		account = new KTUser { userId = "kt-10001", nickname = "Stargazer" };
		refusal = null;
		current = null;
	}

	public static bool isLoggedIn()
	{
		return current != null;
	}

	public static KTUser CurrentAccount()
	{
		return current;
	}

	public static void ShowLoginView(bool closeable, KTLoginDelegate callback)
	{
		if (refusal != null)
		{
			callback(null, new KTError { description = refusal });
			return;
		}
		current = account;
		callback(current, null);
	}
}
