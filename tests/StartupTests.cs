/*
 * Drives the Preloader scene through first launch and sign-in, then checks which scene it ends in
 * and which prompt or banner it shows. Each test first sets device state, such as PlayerPrefs,
 * saved player data, internet reachability, the device identifier or the sign-in stubs. It then
 * loads Preloader, runs the engine, and reads the Preloader's canvases, PlayFabManager's state and
 * the active scene name. Setting the PlayerPrefs key InitLaunchCheck to 1 marks a launch that is
 * not the first. Tests with several phases reset or relaunch between phases so that one phase's
 * state does not carry into the next.
 */
using System.Linq;
using PlayFab;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using Xunit;
using Object = UnityEngine.Object;
using static Google2u.PromptsDB;

/// <summary>First launch and sign-in, through the Preloader scene.</summary>
public class StartupTests : SceneTest
{
	/// <summary>
	/// Name of the active scene, which the tests use to tell where the Preloader sent the player.
	/// </summary>
	static string Scene()
	{
		return SceneManager.GetActiveScene().name;
	}

	/// <summary>
	/// Loads the Preloader and runs the engine for 0.6 before looking up the component, so its
	/// startup has already run when a test inspects or drives it. Tests that need the component
	/// before startup find it right after LoadScene instead.
	/// </summary>
	Preloader LoadPreloader()
	{
		SceneManager.LoadScene("Preloader");
		Engine.Run(0.6f);
		return Find<Preloader>();
	}

	#region First launch

	[Fact]
	public void FirstLaunchShowsTheCanvasAndGuestPlayLeavesForIntro()
	{
		Preloader preloader = LoadPreloader();
		// With no InitLaunchCheck key, the first-launch canvas is showing.
		Assert.True(preloader.initLaunchCanvas.activeSelf);
		preloader.PlayAsGuest();
		Assert.False(preloader.initLaunchCanvas.activeSelf);
		// Choosing guest play records the first launch in InitLaunchCheck.
		Assert.Equal(1, PlayerPrefs.GetInt("InitLaunchCheck"));
		Assert.Equal("Intro", Scene());
	}

	[Fact]
	public void AReturningPlayerWithProgressGoesStraightToTheMenu()
	{
		PlayerPrefs.SetInt("InitLaunchCheck", 1);
		// Progress 3, with the key already set, makes the Preloader go to Menu. The tests below
		// that save no progress end in Intro.
		SaveOnDevice(new PlayerData { progress = 3 });
		SceneManager.LoadScene("Preloader");
		// Found before the engine runs, so the canvas can still be checked after the Preloader has
		// moved on to Menu.
		Preloader preloader = Find<Preloader>();
		Engine.Run(0.6f);
		Assert.False(preloader.initLaunchCanvas.activeSelf);
		Assert.Equal("Menu", Scene());
	}

	[Fact]
	public void OfflineShowsThePlayingOfflineNotice()
	{
		// Reachability is set before loading, so the cloud state is decided as Offline during
		// startup.
		Application.internetReachability = NetworkReachability.NotReachable;
		PlayerPrefs.SetInt("InitLaunchCheck", 1);
		LoadPreloader();
		Assert.Equal(CloudDataState.Offline, PlayFabManager.Instance.cloudDataState);
		Assert.Equal("Playing Offline", Banner());
		Assert.Equal("Intro", Scene());
	}

	[Fact]
	public void AFailedCloudStateShowsTheServerErrorPrompt()
	{
		SystemInfo.deviceUniqueIdentifier = string.Empty;
		PlayerPrefs.SetInt("InitLaunchCheck", 1);
		LoadPreloader();
		// A Failed login shows the ServerError prompt but still leaves for Intro.
		Assert.Equal(CloudDataState.Failed, PlayFabManager.Instance.cloudDataState);
		Assert.Equal(Prompt(rowIds.ServerError), PromptMessage());
		Assert.Equal("Intro", Scene());
	}

	[Fact]
	public void ASlowLoginWaitsThenWarnsAReturningPlayerButNotANewOne()
	{
		PlayerPrefs.SetInt("InitLaunchCheck", 1);
		SceneManager.LoadScene("Preloader");
		Preloader preloader = Find<Preloader>();
		// After 0.3 the test forces the cloud state to Downloading so the login looks stuck. One
		// second later the Preloader is still waiting, with its fake loader shown.
		Engine.Run(0.3f);
		PlayFabManager.Instance.cloudDataState = CloudDataState.Downloading;
		Engine.Run(1f);
		Assert.Equal("Preloader", Scene());
		Assert.True(preloader.fakeLoaderGroup.activeSelf);
		// A further 2.5, or 3.8 in total from loading, ends the wait: a returning player gets the
		// UnstableConnection prompt and goes on to Intro.
		Engine.Run(2.5f);
		Assert.Equal(Prompt(rowIds.UnstableConnection), PromptMessage());
		Assert.Equal("Intro", Scene());

		// Engine.Reset and Scenes.Register start the second phase from a fresh engine with the
		// scenes registered again.
		Engine.Reset();
		Scenes.Register();
		preloader = LoadPreloader();
		PlayFabManager.Instance.cloudDataState = CloudDataState.Downloading;
		// A new player who chooses guest play during the same stuck download reaches Intro with no
		// prompt.
		preloader.PlayAsGuest();
		Engine.Run(3.5f);
		Assert.Equal("Intro", Scene());
		Assert.Null(PromptMessage());
	}

	#endregion

	#region Game service

	[Fact]
	public void TheGameServiceSignsInLogsIntoPlayFabWithGoogleAndRestarts()
	{
		Preloader preloader = LoadPreloader();
		// Signing in through the game service authenticates the local user, and PlayFab then logs
		// in with that user's Google id.
		preloader.LaunchWithGameService();
		Assert.True(Social.localUser.authenticated);
		// Single fails unless exactly one server account links that Google id, so a login that
		// linked the id to two accounts would fail here.
		PlayFabServer.Account account = PlayFabServer.Accounts.Single(a => a.GoogleIds.Contains(Social.localUser.id));
		Assert.Equal(account.PlayFabId, PlayFabManager.Instance.playerID);
		Assert.True(PlayFabManager.Instance.isUsingGameService);
		Assert.Equal(1, PlayerPrefs.GetInt("InitLaunchCheck"));
		// The busy overlay is hidden once the login finishes, and the start then restarts from
		// Splashscreen.
		Assert.False(BusyScreen.Instance.overlay.activeSelf);
		Assert.Equal("Splashscreen", Scene());
	}

	[Fact]
	public void ARefusedSignInShowsTheCanvasAgainAndTheAuthFailedPrompt()
	{
		((Local)Social.Active).refuseSignIn = true;
		// With sign-in refused, the canvas returns for another choice and the Preloader stays
		// loaded.
		Preloader preloader = LoadPreloader();
		preloader.LaunchWithGameService();
		Assert.True(preloader.initLaunchCanvas.activeSelf);
		Assert.Equal("Google authentication failed. Try again later", PromptMessage());
		Assert.Equal("Preloader", Scene());
	}

	[Fact]
	public void WithoutInternetBothSignInsShowTheNoInternetPrompt()
	{
		Preloader preloader = LoadPreloader();
		// Reachability is dropped only after loading, so the startup login is unaffected and only
		// the sign-in buttons see it.
		Application.internetReachability = NetworkReachability.NotReachable;
		preloader.LaunchWithGameService();
		Assert.Equal(Prompt(rowIds.NoInternet), PromptMessage());
		// The first prompt is closed without its callback, so the KTPlay check must show a fresh
		// one.
		GenericPromptManager.Instance.HideGenericPromptMenuWithoutCallback();
		preloader.LaunchKTPlay();
		Assert.Equal(Prompt(rowIds.NoInternet), PromptMessage());
		Assert.False(Social.localUser.authenticated);
	}

	#endregion

	#region KTPlay

	[Fact]
	public void TheKTPlayAccountLogsIntoPlayFabByCustomId()
	{
		Preloader preloader = LoadPreloader();
		preloader.LaunchKTPlay();
		// The PlayFab account is found by the KTPlay user id kt-10001, stored as a custom id.
		PlayFabServer.Account account = PlayFabServer.Accounts.Single(a => a.CustomIds.Contains("kt-10001"));
		Assert.Equal(account.PlayFabId, PlayFabManager.Instance.playerID);
		Assert.False(preloader.initLaunchCanvas.activeSelf);
		Assert.Equal("Splashscreen", Scene());
	}

	[Fact]
	public void KTPlayErrorsPromptCancelsOnlySoundAndADisabledSdkIsUnsupported()
	{
		Preloader preloader = LoadPreloader();
		// refusal makes the next KTPlay login fail with that message. Any message other than a
		// cancel is shown as it is, under the Error title.
		KTAccountManager.refusal = "Network timed out";
		preloader.LaunchKTPlay();
		Assert.Equal("Network timed out", PromptMessage());
		Assert.Equal("Error", GenericPromptManager.Instance.titleLabel.text);
		GenericPromptManager.Instance.HideGenericPromptMenuWithoutCallback();

		// A cancel instead closes quietly, leaving the back sound as the last log entry.
		KTAccountManager.refusal = "User cancelled";
		preloader.LaunchKTPlay();
		Assert.Null(PromptMessage());
		Assert.Equal("Sound: event:/UI/Back", log.Last());

		// With KTPlay disabled, the launch gives the SomethingWrong prompt and stays in the
		// Preloader.
		KTPlay.enabled = false;
		preloader.LaunchKTPlay();
		Assert.Equal(Prompt(rowIds.SomethingWrong), PromptMessage());
		Assert.Equal("Preloader", Scene());
	}

	/// <summary>The app starts again on the same device, with this KTPlay account signed in.</summary>
	static void Relaunch(string ktUserId)
	{
		// Destroying Managers drops the running managers so the new Preloader starts them again,
		// while data kept on the device stays.
		Object.Destroy(GameObject.Find("Managers"));
		// The account is replaced and the login view called, so this id is signed in before the
		// Preloader starts.
		KTAccountManager.account = new KTUser { userId = ktUserId, nickname = ktUserId };
		KTAccountManager.ShowLoginView(true, (user, error) => { });
		SceneManager.LoadScene("Preloader");
		Engine.Run(0.3f);
	}

	[Fact]
	public void TheKTPlayIdIsKeptSoTheSameAccountKeepsTheDeviceDataAndAnotherStartsNew()
	{
		LoadPreloader().LaunchKTPlay();
		// The first login stores its KTPlay id on the device.
		Assert.Equal("kt-10001", KTPlayManager.Instance.GetKTPlayIdOnDevice());
		// Played offline, so only the device holds the crystals.
		Application.internetReachability = NetworkReachability.NotReachable;
		PlayerDataManager.Instance.SavePlayerCrystal(25, false);
		// Reachability is restored before relaunching so the next login can go online.
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		Relaunch("kt-10001");
		// The same id keeps the 25 crystals that only the device held.
		Assert.Equal(25, PlayerDataManager.Instance.GetPlayerCrystal());

		// A different id starts at zero crystals, replaces the stored id and becomes the display
		// name.
		Relaunch("kt-20002");
		Assert.Equal(0, PlayerDataManager.Instance.GetPlayerCrystal());
		Assert.Equal("kt-20002", KTPlayManager.Instance.GetKTPlayIdOnDevice());
		Assert.Equal("kt-20002", PlayFabManager.Instance.displayName);
	}

	#endregion
}
