using UnityEngine;

public class Preloader : MonoBehaviour {

    public GameObject initLaunchCanvas;
    public GameObject fakeLoaderGroup;
    private int loginAttempts = 0;
    private bool isFirstTimer = true;
    public int slowLoginAttemptThreshold = 30;

    // Use this for initialization
    void Start () {
        Invoke("CheckConditions", 0.5f);
    }

    void CheckConditions() {
        if (PlayerDataManager.Instance) {
            if (PlayerPrefs.GetInt("InitLaunchCheck") == 1)
            {
                Debug.Log("Continuing Game");
                isFirstTimer = false;
                LaunchGame();
                AudioManager.Instance.Play("event:/Stingers/Fanfare");
            }
            else {
                ShowFirstTimeCanvas();
                AudioManager.Instance.Play("event:/Stingers/Fanfare");
            }
        } else {
            Invoke("CheckConditions", 0.5f);
        }

    }



    public void ShowFirstTimeCanvas()
    {
        initLaunchCanvas.SetActive(true);
    }

    public void HideFirstTimeCanvas()
    {
        initLaunchCanvas.SetActive(false);
    }

    public void PlayAsGuest()
    {
        AudioManager.Instance.Play("event:/UI/Confirm");

        LaunchGameAsGuest(true);
    }

    void LaunchGameAsGuest(bool result)
    {
        if (result)
        {
            HideFirstTimeCanvas();
            PlayerPrefs.SetInt("InitLaunchCheck", 1);
            Debug.Log("Playing as Guest");
            LaunchGame();
        }
    }


    public void LaunchWithGameService() {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            AudioManager.Instance.Play("event:/UI/Confirm");
            HideFirstTimeCanvas();
            BusyScreen.Instance.Show();
            GameServicesManager.Instance.AuthenticateGameService(GameServiceAuthCallback);
        }
        else {
            ShowNoInternetPrompt();
        }
    }

    private void GameServiceAuthCallback(bool result, string message) {
        BusyScreen.Instance.Hide();
        if (result) {
            Debug.Log("Game Service auth succeeded");
            PlayFabManager.Instance.SetPreferGameService();
            PlayerPrefs.SetInt("InitLaunchCheck", 1);
            PlayFabManager.Instance.LoginPlayFab(true, Social.localUser.id, LoginType.GameService, LoginCallback);
        }
        else {
            Debug.Log("Game Service auth failed. Use alternative");
            ShowFirstTimeCanvas();
            ShowGameServiceFailPrompt();
        }
    }

    public void LaunchKTPlay() {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            if (KTPlay.IsEnabled())
            {
                AudioManager.Instance.Play("event:/UI/Confirm");
                KTAccountManager.ShowLoginView(true, HandleKTShowLoginViewDelegate);
            }
            else
            {
                ShowUnsupportedDevicePrompt();
            }
        }
        else
        {
            ShowNoInternetPrompt();
        }

    }

    void HandleKTShowLoginViewDelegate(KTUser user, KTError error)
    {
        if (error == null)
        {
            HideFirstTimeCanvas();
            PlayerPrefs.SetInt("InitLaunchCheck", 1);
            Debug.Log("Directly logging into playfab using KTPlay credentials");
            PlayFabManager.Instance.LoginPlayFab(true, user.userId, LoginType.KTPlay, LoginCallback);

        }
        else if (!error.description.ToUpper().Contains("CANCEL"))
        {
            GenericPromptManager.Instance.ShowGenericPromptMenu(new GenericPromptData("Error", error.description, null, null, PopUpColor.RED, ButtonOption.SINGLE));
        }
        else {
            AudioManager.Instance.Play("event:/UI/Back");
        }

    }

    private void LoginCallback(bool isSuccessful)
    {
        Debug.Log("LoginCallback: " + isSuccessful);
        TransitionManager.Instance.TransitionOut("Splashscreen");
    }

    void LaunchGame()
    {
        if (isLaunchable || (isFirstTimer && loginAttempts > 30) || loginAttempts > slowLoginAttemptThreshold)
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
                PushNotificationRenderer.Instance.ShowNotification("Playing Offline");
            else if (PlayFabManager.Instance.cloudDataState == CloudDataState.Failed)
                ShowServerFailurePrompt();

            if (!isFirstTimer && loginAttempts > slowLoginAttemptThreshold)
                ShowBadConnectionPrompt();

            fakeLoaderGroup.SetActive(false);

            if (PlayerDataManager.Instance.GetPlayerProgress() == 0)
                TransitionManager.Instance.TransitionOut("Intro");
            else
                TransitionManager.Instance.TransitionOut("Menu");

        }
        else
        {
            Debug.Log("Retrying to launch game: PlayFab not initialized");
            fakeLoaderGroup.SetActive(true);
            loginAttempts++;
            Invoke("LaunchGame", 0.1f);
        }
    }

    bool isLaunchable
    {
        get
        {
            if (PlayFabManager.Instance.cloudDataState == CloudDataState.Done ||
                PlayFabManager.Instance.cloudDataState == CloudDataState.Failed ||
                PlayFabManager.Instance.cloudDataState == CloudDataState.Offline ||
                Application.internetReachability == NetworkReachability.NotReachable ||
                (Application.isEditor && !GameEditorSettings.useCloudDataInEditor))
                return true;

            return false;
        }
    }

    void ShowNoInternetPrompt()
    {
        AudioManager.Instance.Play("event:/UI/Error");
        GenericPromptManager.Instance.ShowGenericPromptMenu(
          new GenericPromptData(
           Google2u.PromptsDB.Instance.GetRow(Google2u.PromptsDB.rowIds.UhOh).GetStringDataByIndex(GameManager.language),
           Google2u.PromptsDB.Instance.GetRow(Google2u.PromptsDB.rowIds.NoInternet).GetStringDataByIndex(GameManager.language),
          null, null, PopUpColor.TEAL, ButtonOption.SINGLE));
    }

    void ShowUnsupportedDevicePrompt()
    {
        AudioManager.Instance.Play("event:/UI/Error");
        GenericPromptManager.Instance.ShowGenericPromptMenu(
            new GenericPromptData(
                Google2u.PromptsDB.Instance.GetRow(Google2u.PromptsDB.rowIds.UhOh).GetStringDataByIndex(GameManager.language),
                Google2u.PromptsDB.Instance.GetRow(Google2u.PromptsDB.rowIds.SomethingWrong).GetStringDataByIndex(GameManager.language),
            null, null, PopUpColor.TEAL, ButtonOption.SINGLE));
    }

    void ShowBadConnectionPrompt()
    {
        AudioManager.Instance.Play("event:/UI/Error");
        GenericPromptManager.Instance.ShowGenericPromptMenu(
            new GenericPromptData(
                string.Empty,
                Google2u.PromptsDB.Instance.GetRow(Google2u.PromptsDB.rowIds.UnstableConnection).GetStringDataByIndex(GameManager.language),
            null, null, PopUpColor.TEAL, ButtonOption.SINGLE));
    }

    void ShowServerFailurePrompt()
    {
        AudioManager.Instance.Play("event:/UI/Error");
        GenericPromptManager.Instance.ShowGenericPromptMenu(
            new GenericPromptData(
                string.Empty,
                Google2u.PromptsDB.Instance.GetRow(Google2u.PromptsDB.rowIds.ServerError).GetStringDataByIndex(GameManager.language),
          null, null, PopUpColor.TEAL, ButtonOption.SINGLE));
    }

    void ShowGameServiceFailPrompt() {
        AudioManager.Instance.Play("event:/UI/Error");
        string platformName = string.Empty;
#if UNITY_ANDROID
        platformName = "Google";
#elif UNITY_IOS
        platformName = "Apple Game Center";
#endif

        GenericPromptManager.Instance.ShowGenericPromptMenu(
            new GenericPromptData(
                Google2u.PromptsDB.Instance.GetRow(Google2u.PromptsDB.rowIds.UhOh).GetStringDataByIndex(GameManager.language),
                string.Format(Google2u.PromptsDB.Instance.GetRow(Google2u.PromptsDB.rowIds.AuthFail).GetStringDataByIndex(GameManager.language), platformName), null, null, PopUpColor.TEAL, ButtonOption.SINGLE));
    }
}
