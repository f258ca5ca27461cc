// Stand-in for PlayFab's server (a game's cloud backend, which cannot be reached here): an
// in-memory server in the same process that answers the client API at once. Accounts are made on
// first login by device id, custom id or Google auth code; each keeps its user data, display name,
// links, push token, statistics and the orders whose purchase it validated as paid (which the one
// cloud script, ValidateTransactions, answers about). It refuses what the real service would: an
// empty id, an unknown account, a call made before login, no connection, an unpaid receipt.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PlayFab
{
	public static class PlayFabServer
	{
		public class Account
		{
			public string PlayFabId;
			public string DisplayName;
			public readonly Dictionary<string, string> Data = new Dictionary<string, string>();
			public readonly List<string> DeviceIds = new List<string>();
			public readonly List<string> CustomIds = new List<string>();
			public readonly List<string> GoogleIds = new List<string>();
			public string PushToken;
			public readonly Dictionary<string, int> Statistics = new Dictionary<string, int>();
			/// <summary>The order ids of the Google Play purchases validated as paid.</summary>
			public readonly List<string> PaidOrders = new List<string>();
		}

		public static readonly List<Account> Accounts = new List<Account>();
		internal static Account current;

		static PlayFabServer()
		{
			Engine.resetting += () =>
			{
				Accounts.Clear();
				current = null;
			};
		}

		internal class Refusal : Exception
		{
			public Refusal(string message) : base(message)
			{
			}
		}

		/// <summary>Answers a request at once, or calls back its error.</summary>
		internal static void Answer<TResult>(Func<TResult> answer, Action<TResult> resultCallback, Action<PlayFabError> errorCallback, bool needsLogin = true)
		{
			TResult result;
			try
			{
				if (Application.internetReachability == NetworkReachability.NotReachable)
					throw new Refusal("Cannot resolve destination host");
				if (needsLogin && current == null)
					throw new Refusal("Must be logged in to call this method");
				result = answer();
			}
			catch (Refusal e)
			{
				errorCallback?.Invoke(new PlayFabError { ErrorMessage = e.Message });
				return;
			}
			resultCallback?.Invoke(result);
		}

		internal static void Require(bool condition, string message)
		{
			if (!condition)
				throw new Refusal(message);
		}

		/// <summary>Logs into the account that holds the id in the given list, making one if asked.</summary>
		internal static string Login(Func<Account, List<string>> ids, string id, bool? createAccount)
		{
			Require(!string.IsNullOrEmpty(id), "Invalid input parameters");
			Account account = Accounts.Find(a => ids(a).Contains(id));
			if (account == null)
			{
				Require(createAccount == true, "User not found");
				account = new Account { PlayFabId = (0x5A000000 + Accounts.Count + 1).ToString("X16") };
				ids(account).Add(id);
				Accounts.Add(account);
			}
			current = account;
			return account.PlayFabId;
		}

		/// <summary>Links the id to the current account; ForceLink takes it from another one.</summary>
		internal static void Link(Func<Account, List<string>> ids, string id, bool? forceLink)
		{
			Require(!string.IsNullOrEmpty(id), "Invalid input parameters");
			Account holder = Accounts.Find(a => ids(a).Contains(id));
			if (holder == current)
				return;
			Require(holder == null || forceLink == true, "The id is already linked to another account");
			if (holder != null)
				ids(holder).Remove(id);
			ids(current).Add(id);
		}

		internal static string RedeemGoogleCode(string serverAuthCode)
		{
			string googleId = GooglePlayGames.PlayGamesPlatform.Redeem(serverAuthCode);
			Require(googleId != null, "Invalid Google server auth code");
			return googleId;
		}

		internal static Account Find(string playFabId)
		{
			Account account = Accounts.Find(a => a.PlayFabId == playFabId);
			Require(account != null, "User not found");
			return account;
		}
	}
}
