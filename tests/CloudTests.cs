/*
 * Checks the cloud side of the game against the PlayFabServer fake. Most tests load the Preloader
 * scene and run the engine long enough for the device login to finish, then read the server's
 * accounts, PlayFabManager's state and events, ServerTime's clock or the Menu's support label.
 * Tests that skip that run first show what the game does before any login. Reachability and the
 * local user's sign-in come from the settable Application and Social values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PlayFab;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>PlayFabManager's login and data, the server clock and the support id.</summary>
public class CloudTests : SceneTest
{
	/// <summary>
	/// Scene loads take effect only after a frame, so the engine must run; 0.3 seconds is enough
	/// here for the login and all data loads that the assertions below rely on.
	/// </summary>
	void LoadPreloader(float seconds = 0.3f)
	{
		SceneManager.LoadScene("Preloader");
		Engine.Run(seconds);
	}

	[Fact]
	public void StartLogsInByDeviceResolvesTheSevenLoadersAndNamesTheGuest()
	{
		List<string> events = new List<string>();
		// The handlers are attached before the Preloader loads so that every event the login
		// raises is caught, in order.
		PlayFabManager.OnPlayerLoggedIn += () => events.Add("loggedIn");
		PlayFabManager.OnDataResolved += () => events.Add("resolved");
		PlayFabManager.OnAllDataResolved += () => events.Add("all");
		LoadPreloader();
		PlayFabServer.Account account = PlayFabServer.Accounts.Single();
		Assert.Contains(SystemInfo.deviceUniqueIdentifier, account.DeviceIds);
		Assert.True(PlayFabManager.loggedIn);
		Assert.Equal(account.PlayFabId, PlayFabManager.Instance.playerID);
		Assert.Equal(CloudDataState.Done, PlayFabManager.Instance.cloudDataState);
		// Each of the seven loaders raises OnDataResolved once. Leaving those out, the remaining
		// order shows that OnAllDataResolved comes before OnPlayerLoggedIn.
		Assert.Equal(7, events.Count(e => e == "resolved"));
		Assert.Equal(new[] { "all", "loggedIn" }, events.Where(e => e != "resolved"));
		// A guest's display name is "PLAYER " followed by its own PlayFab id, and the client reads
		// back the same name.
		Assert.Equal("PLAYER " + account.PlayFabId, account.DisplayName);
		Assert.Equal(account.DisplayName, PlayFabManager.Instance.displayName);
	}

	[Fact]
	public void TheCloudCopyOfThePlayerDataWinsOverTheDeviceCopy()
	{
		LoadPreloader();
		// The cloud copy is written after the first login and a different copy is saved on the
		// device. The second login then ends with progress 9 and 40 crystals, not progress 1.
		PlayFabServer.Accounts.Single().Data[nameof(PlayerData)] = JsonUtility.ToJson(new PlayerData { progress = 9, crystal = 40 });
		SaveOnDevice(new PlayerData { progress = 1 });
		PlayFabManager.Instance.LoginPlayFab(true, SystemInfo.deviceUniqueIdentifier);
		Assert.Equal(9, PlayerDataManager.Instance.GetPlayerProgress());
		Assert.Equal(40, PlayerDataManager.Instance.GetPlayerCrystal());
	}

	[Fact]
	public void ASignedInPlayerLinksTheDeviceAndTheGoogleAccount()
	{
		// With refuseSignIn left false, Authenticate signs the local user in ("local-user").
		// UseGameService 1 makes the login use that account as well as the device id.
		Social.localUser.Authenticate(null);
		PlayerPrefs.SetInt("UseGameService", 1);
		LoadPreloader();
		PlayFabServer.Account account = PlayFabServer.Accounts.Single();
		Assert.Contains(Social.localUser.id, account.GoogleIds);
		Assert.Contains(SystemInfo.deviceUniqueIdentifier, account.DeviceIds);
	}

	[Fact]
	public void OfflineSetsOfflineAndALoginErrorSetsFailedBothAnsweringFalse()
	{
		LoadPreloader();
		List<bool> answers = new List<bool>();
		Application.internetReachability = NetworkReachability.NotReachable;
		// Being offline is checked before any request, so the device id given here does not
		// matter. An empty id with KTPlay reaches the server but fails. Both calls answer false
		// through the callback.
		PlayFabManager.Instance.LoginPlayFab(true, "device-0001", LoginType.Device, answers.Add);
		Assert.Equal(CloudDataState.Offline, PlayFabManager.Instance.cloudDataState);
		Assert.False(PlayFabManager.loggedIn);

		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		PlayFabManager.Instance.LoginPlayFab(true, string.Empty, LoginType.KTPlay, answers.Add);
		Assert.Equal(CloudDataState.Failed, PlayFabManager.Instance.cloudDataState);
		Assert.Equal(new[] { false, false }, answers);
	}

	[Fact]
	public void AKeyIsSavedOnlyWhenLoggedInAndLoadsBackOrEmpty()
	{
		SceneManager.LoadScene("Preloader");
		List<string> loaded = new List<string>();
		// This save comes before the engine has run, so the login has not happened and "early" is
		// never stored. The first load therefore gives an empty string, and only the later save
		// reads back.
		PlayFabManager.Instance.SaveDataToPlayFab("Settings", "early");
		Engine.Run(0.3f);
		PlayFabManager.Instance.LoadDataFromPlayFab("Settings", loaded.Add);
		PlayFabManager.Instance.SaveDataToPlayFab("Settings", "music=off");
		PlayFabManager.Instance.LoadDataFromPlayFab("Settings", loaded.Add);
		Assert.Equal(new[] { string.Empty, "music=off" }, loaded);
	}

	[Fact]
	public void ServerTimeComesFromPlayFabTicksAndRefreshesOnFocus()
	{
		SceneManager.LoadScene("Preloader");
		DateTime answer = DateTime.MaxValue;
		ServerTime.Instance.RequestServerTime(t => answer = t);
		// Before login the request answers at once with default(DateTime), not a server time.
		Assert.Equal(new DateTime(), answer);

		Engine.Run(0.3f);
		ServerTime.Instance.RequestServerTime(t => answer = t);
		// A 2-second tolerance covers the gap between the server's ticks and the test's own clock.
		Assert.True((DateTime.UtcNow - answer).Duration() < TimeSpan.FromSeconds(2), answer.ToString());
		Assert.Equal(answer, ServerTime.Instance.now);
		Engine.Run(3f);
		// After the answer, now advances with engine time: 3 engine seconds add exactly 3 seconds.
		Assert.Equal(answer.AddSeconds(3), ServerTime.Instance.now);

		Engine.Send(null, "OnApplicationFocus", true);
		// On focus, now is fetched again from the server. Far less real time than 3 seconds has
		// passed, so the refreshed value is below answer + 2 s.
		Assert.True(ServerTime.Instance.now < answer.AddSeconds(2));

		Application.internetReachability = NetworkReachability.NotReachable;
		ServerTime.Instance.RequestServerTime(t => answer = t);
		// Offline, the request answers default(DateTime) again.
		Assert.Equal(new DateTime(), answer);
	}

	[Fact]
	public void TheSupportIdShowsThePlayFabIdOnlyWhenLoggedIn()
	{
		SceneManager.LoadScene("Menu");
		// One short step lets the Menu scene build. Without a prior login the label stays empty;
		// after one it reads "[ ID: <playerID> ]".
		Engine.Step(0.02f);
		Text label = GameObject.Find("SupportIDLabel").GetComponent<Text>();
		Assert.Equal(string.Empty, label.text);

		LoadPreloader();
		SceneManager.LoadScene("Menu");
		Engine.Step(0.02f);
		label = GameObject.Find("SupportIDLabel").GetComponent<Text>();
		Assert.Equal("[ ID: " + PlayFabManager.Instance.playerID + " ]", label.text);
	}
}
