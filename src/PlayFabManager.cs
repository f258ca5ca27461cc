/*
 * Signs the player into PlayFab by one of three routes (a game service account, a KTPlay id or the
 * device id), then starts loading saved game data and offers per-key cloud save and load. Start
 * queues HandleLogin, which picks the route. LoginPlayFab sends the matching request.
 * HandleLoginResult then stores the PlayFab id, starts data resolution, raises OnPlayerLoggedIn
 * and links the device and game service to the account. Resolution asks seven data managers to
 * load and counts ReportResolution calls until seven arrive. Progress is published through
 * cloudDataState, which Preloader polls to decide when the game may launch.
 */
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class PlayFabManager : MonoBehaviour {
    public delegate void PlayerLoggedIn();
    public static event PlayerLoggedIn OnPlayerLoggedIn;
    public delegate void DataSaved();
    public static event DataSaved OnDataSaved;
    public delegate void DataResolved();
    public static event DataResolved OnDataResolved;
    public delegate void AllDataResolved();
    public static event AllDataResolved OnAllDataResolved;
    public delegate void DataLoaded(string data);
    /// <summary>
    /// Static, so it is shared by every instance. It is set true only in HandleLoginResult and
    /// false on a login error or when there is no connection. SaveDataToPlayFab checks it before
    /// sending anything.
    /// </summary>
    private static bool _loggedIn = false;
    private string _playerID = string.Empty;
    public string playerID {
        get { return _playerID; }
    }
    public string displayName { get; set; }
    public static bool loggedIn
    {
        get { return _loggedIn; }
    }
    private static LoginState _loggedInState;
    public static LoginState loggedInState
    {
        get { return _loggedInState; }
    }
    /// <summary>
    /// On success the state moves Downloading, then Resolving, then Done. A login error sets
    /// Failed, and having no connection sets Offline. When initLogin is false it stays at
    /// Downloading, because resolution never runs.
    /// </summary>
    public CloudDataState cloudDataState;
    /// <summary>
    /// Number of ReportResolution calls since the last resolution began; it is compared against 7.
    /// </summary>
    private int dataResolved;
    private bool isEditor;

    private static PlayFabManager _instance;
    public static PlayFabManager Instance {
        get {
            return _instance;
        }
    }

    /// <summary>
    /// The first instance to wake becomes the singleton. Any later copy destroys its own
    /// GameObject.
    /// </summary>
    private void Awake() {
        if (_instance == null)
            _instance = this;
        if (_instance != this)
            Destroy(gameObject);
        isEditor = Application.isEditor;
    }

    // Use this for initialization
    void Start() {
        // Invoke finds the method by its name string, so renaming QueueHandleLogin silently stops
        // login from starting.
        Invoke("QueueHandleLogin", 0.2f);
    }

    /// <summary>
    /// Invoke can only call a method that takes no arguments, so this wrapper calls HandleLogin
    /// with its default of false.
    /// </summary>
    private void QueueHandleLogin() {
        HandleLogin();
    }

    /// <summary>
    /// HandleLogin calls itself with true after a failed game-service sign-in. That call then falls
    /// through to KTPlay or device login instead of retrying the game service again.
    /// </summary>
    private void HandleLogin(bool? bypassGameService = false) {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            // The game service route is used only after SetPreferGameService has stored the
            // preference.
            if (isUsingGameService && (bool)!bypassGameService)
            {
                Debug.Log("Authenticating Game Service");
                GameServicesManager.Instance.AuthenticateGameService((result, message) => {
                    if (result)
                        LoginPlayFab(true, Social.localUser.id, LoginType.GameService);
                    else
                        HandleLogin(true);
                });
            }
            else if (KTAccountManager.isLoggedIn())
            {
                Debug.Log("KTPlay logged in. Logging into PlayFab now");
                // The device holds a KTPlay id that differs from the signed-in user. Local data is
                // deleted and the new id stored before login, so the next resolution starts
                // without the previous account's saves.
                if (KTPlayManager.Instance.hasKTPlayIDOnDevice && KTPlayManager.Instance.GetKTPlayIdOnDevice() != KTPlayManager.Instance.userId)
                {
                    Debug.Log("Different KT Account. Delete data before logging in for cloud data");
                    GameManager.Instance.DeleteAllData();
                    KTPlayManager.Instance.SaveKTPlayIdOnDevice(KTPlayManager.Instance.userId);
                }
                LoginPlayFab(true, KTPlayManager.Instance.userId, LoginType.KTPlay);
            }
            else
            {
                Debug.Log("Logging into PlayFab without KT Play");
                // With no game service and no KTPlay session, the account is keyed to PlayFab's
                // device identifier.
                LoginPlayFab(true, PlayFabSettings.DeviceUniqueIdentifier, LoginType.Device);
            }
        }
        else {
            Debug.Log("Setting cloud state offline");
            // No login is attempted at all. Preloader counts Offline as a state in which the game
            // may launch.
            SetCloudState(CloudDataState.Offline);
        }
    }



    /// <summary>
    /// initLogin decides whether cloud data resolution runs after a successful login. LoginCallback
    /// receives true or false once the request completes, or false at once when offline.
    /// </summary>
    public void LoginPlayFab(bool initLogin, string userID, LoginType loginType = LoginType.Device, System.Action<bool> LoginCallback = null) {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            if (loginType == LoginType.GameService)
            {
                // The Google route authenticates with this server auth code, so userID is not used
                // in this branch.
                string serverAuthCode = GooglePlayGames.PlayGamesPlatform.Instance.GetServerAuthCode();
                Debug.Log("Server Auth Code: " + serverAuthCode);

                PlayFabClientAPI.LoginWithGoogleAccount(new LoginWithGoogleAccountRequest()
                {
                    CreateAccount = true,
                    ServerAuthCode=serverAuthCode,
                    TitleId = "YOUR_TITLE_ID"
                },
                result => {
                    HandleLoginResult(initLogin, result.PlayFabId, LoginCallback);
                }, error => {
                    HandleLoginError(error.ErrorMessage, LoginCallback);
                });
            }
            else if (loginType == LoginType.KTPlay)
            {
                PlayFabClientAPI.LoginWithCustomID(new LoginWithCustomIDRequest()
                {
                    CreateAccount = true,
                    CustomId = userID,
                    TitleId = "YOUR_TITLE_ID"
                },
                result => {
                    // The KTPlay id is saved only after PlayFab accepts it. The mismatch check in
                    // HandleLogin therefore compares against the last account that logged in
                    // successfully.
                    KTPlayManager.Instance.SaveKTPlayIdOnDevice(userID);
                    HandleLoginResult(initLogin, result.PlayFabId, LoginCallback);
                }, error => {
                    HandleLoginError(error.ErrorMessage, LoginCallback);
                });
            }
            else if (loginType == LoginType.Device)
            {
                PlayFabClientAPI.LoginWithAndroidDeviceID(new LoginWithAndroidDeviceIDRequest()
                {
                    CreateAccount = true,
                    AndroidDeviceId = userID,
                    TitleId = "YOUR_TITLE_ID"
                },
                result => {
                    HandleLoginResult(initLogin, result.PlayFabId, LoginCallback);
                }, error => {
                    HandleLoginError(error.ErrorMessage, LoginCallback);
                });
            }
        }
        else
        {
            // This branch runs synchronously, so the callback fires before LoginPlayFab returns.
            _loggedIn = false;
            Debug.LogWarning("Unable to login to PlayFab. No Internet connectivity");
            SetCloudState(CloudDataState.Offline);

            if (LoginCallback != null)
                LoginCallback.Invoke(false);
        }



    }

    /// <summary>
    /// playerID must be set before RequestDisplayName and the name update run, because both read
    /// it. _loggedIn is set before resolution starts, so any SaveDataToPlayFab call made while
    /// loading passes its check.
    /// </summary>
    private void HandleLoginResult(bool initLogin, string playFabId, System.Action<bool> LoginCallback = null) {

        BusyScreen.Instance.Hide();
        _playerID = playFabId;

        SetCloudState(CloudDataState.Downloading);
        Debug.Log("<color=green>Logged In : </color>" + playFabId);        

        _loggedIn = true;

        if (initLogin)
            ResolvePlayerDataFromCloud();

        if (OnPlayerLoggedIn != null)
            OnPlayerLoggedIn.Invoke();

        ApplePushNotificationsManager.Instance.RegisterPushNotifications();

        if (LoginCallback != null)
            LoginCallback.Invoke(true);

        // An empty name means the KTPlay nickname is used. When no KTPlay id is stored on the
        // device, a "PLAYER <id>" name is used instead.
        UpdatePlayFabDisplayName(string.Empty);
        RequestDisplayName();

        // Linking runs only when the player has a KTPlay session or an authenticated social user.
        // This ties the device id and Google account to the PlayFab account just logged into.
        if (KTAccountManager.isLoggedIn() || Social.localUser.authenticated)
        {
            BindDeviceToAccount();
            BindGameServiceToAccount();
        }


    }

    private void HandleLoginError(string message, System.Action<bool> LoginCallback = null) {
        BusyScreen.Instance.Hide();
        SetCloudState(CloudDataState.Failed);

        Debug.Log(string.Format("<color=red>ERROR</color> {0}", message));

        _loggedIn = false;

        if (LoginCallback != null)
            LoginCallback.Invoke(false);
    }

    private void RequestDisplayName() {

        PlayFabClientAPI.GetPlayerProfile(
            new GetPlayerProfileRequest() {
                PlayFabId = playerID,
                ProfileConstraints = null
            },
            result => {
                displayName = result.PlayerProfile.DisplayName;
            }, error => {
                // If the profile cannot be read, the PlayFab id serves as the display name.
                displayName = playerID;
            }
        );
    }

    /// <summary>
    /// In the editor, or with KTPlay enabled and logged in, the given name is sent, or the KTPlay
    /// nickname when it is empty. For example, an empty string with nickname "Hero" sends "Hero".
    /// In every other case the name is set only when no KTPlay id is stored. Callback is invoked
    /// only in the first case.
    /// </summary>
    public void UpdatePlayFabDisplayName(string _newNickname, System.Action<bool> Callback = null)
    {
        if (isEditor || KTPlay.IsEnabled())
        {
            if (isEditor || KTAccountManager.isLoggedIn())
            {
                string newNickname = _newNickname;
                if (newNickname == string.Empty)
                    newNickname = KTPlayManager.Instance.nickname;

                Debug.Log("Updating PlayFab display Name");
                PlayFabClientAPI.UpdateUserTitleDisplayName(new UpdateUserTitleDisplayNameRequest() { DisplayName = newNickname },
                        result =>
                        {
                            Debug.Log("Updated PlayFab Nickname");
                            displayName = newNickname;
                            if (Callback != null)
                                Callback.Invoke(true);

                        }, error =>
                        {
                            Debug.Log(error.ErrorMessage);
                            if (Callback != null)
                                Callback.Invoke(false);
                        });
            }
            else {
                Debug.Log("UpdateName: KTPlay Not Logged In");

                // When a KTPlay id is stored on the device, the name is left unchanged and
                // Callback is never invoked.
                if (!KTPlayManager.Instance.hasKTPlayIDOnDevice) {
                    UpdatePlayFabDisplayNameWithUniqueID();
                }

            }
        }
        else {
            Debug.Log("UpdateName: KTPlay Not Enabled");
            if (!KTPlayManager.Instance.hasKTPlayIDOnDevice) {
                UpdatePlayFabDisplayNameWithUniqueID();
            }
        }

    }

    private void UpdatePlayFabDisplayNameWithUniqueID()
    {
        UpdateUserTitleDisplayNameRequest req = new UpdateUserTitleDisplayNameRequest();

        // For example, playerID "ABC123" gives "PLAYER ABC123". The local displayName field is not
        // updated by this method.
        req.DisplayName = "PLAYER " + playerID;

        PlayFabClientAPI.UpdateUserTitleDisplayName(req,
                        result =>
                        {
                            Debug.Log("Updated PlayFab Nickname");

                        }, error =>
                        {
                            Debug.Log(error.ErrorMessage);
                        });
    }

    /// <summary>
    /// Seven loads start here, matching the threshold of 7 in ReportResolution. Adding or removing
    /// a load means changing that number too.
    /// </summary>
    private void ResolvePlayerDataFromCloud() {
        SetCloudState(CloudDataState.Resolving);
        // The counter is reset before any load starts, so a report that arrives during the calls
        // below is still counted.
        dataResolved = 0;
        Debug.Log("Resolving player data");
        PlayerDataManager.Instance.LoadPlayerData();
        PartyDataManager.Instance.LoadPartyData();
        CharacterDataManager.Instance.LoadEntityData();
        TechDataManager.Instance.LoadTechData();
        LootDataManager.Instance.LoadLootData();
        ArtifactDataManager.Instance.LoadArtifactData();
        DailyTaskManager.Instance.LoadDailyTaskData();
    }

    public void ReportResolution() {
        dataResolved++;
        Debug.Log(string.Format("Data Resolved: {0}", dataResolved));
        if (OnDataResolved != null)
            OnDataResolved.Invoke();

        // Because the check is >=, every report after the seventh sets Done again and raises
        // OnAllDataResolved again.
        if (dataResolved >= 7) {
            SetCloudState(CloudDataState.Done);

            if (OnAllDataResolved != null)
                OnAllDataResolved.Invoke();
        }
    }

    /*
     * USER DATA INTERACTION
     */
    public void SaveDataToPlayFab(string key, string value) {
        // When not logged in, the value is not sent and neither OnDataSaved nor a warning follows.
        if (loggedIn) {
            PlayFabClientAPI.UpdateUserData(
                new UpdateUserDataRequest() {
                    Data = new Dictionary<string, string>() {
                        { key, value }
                    }
                },
               (result) => {
                   Debug.Log(string.Format("{0} saved to cloud", key));
                   if (OnDataSaved != null)
                       OnDataSaved.Invoke();
               },
                (error) => {
                    Debug.LogWarning(string.Format("{0} Error: {1}", key, error.ErrorMessage));
                }
            );
        }
    }

    /// <summary>
    /// The callback gets an empty string when the key is absent or the request fails. If
    /// result.Data is null, the callback is not invoked.
    /// </summary>
    public void LoadDataFromPlayFab(string key, DataLoaded Callback) {
        string gameData = string.Empty;
        PlayFabClientAPI.GetUserData(
            new GetUserDataRequest() {
                Keys = new List<string>() { key }
            },
             (result) => {
                 Debug.Log(string.Format("{0} loaded from cloud", key));
                 if (result.Data != null)
                 {
                     if (result.Data.ContainsKey(key))
                     {
                         gameData = result.Data[key].Value;
                     }

                     if (Callback != null)
                         Callback.Invoke(gameData);
                 }
             },
              (error) => {
                  Debug.LogWarning(string.Format("{0} Error: {1}", key, error.ErrorMessage));

                  if (Callback != null)
                      Callback.Invoke(gameData);
              }
        );
    }

    /*
     * MISC
     */

    private void SetCloudState(CloudDataState c) {
        cloudDataState = c;
        Debug.Log("Current CloudState: " + c);
    }


    private void BindDeviceToAccount()
    {
        LinkAndroidDeviceIDRequest req = new LinkAndroidDeviceIDRequest();
        req.AndroidDeviceId = PlayFabSettings.DeviceUniqueIdentifier;
        // ForceLink makes the link succeed even when this device id is already linked to another
        // PlayFab account.
        req.ForceLink = true;

        PlayFabClientAPI.LinkAndroidDeviceID(req,
            result =>{
                Debug.Log(PlayFabSettings.DeviceUniqueIdentifier + " linked to " + KTPlayManager.Instance.userId);
            },
            error =>
            {
                Debug.Log("Could not link Device to Account");
            }
        );

    }

    private void BindGameServiceToAccount() {

        // If the user is not authenticated, authentication runs first. On success the method calls
        // itself again and takes this linking branch; on failure it only logs the message.
        if (Social.localUser.authenticated) {
            string serverAuthCode = GooglePlayGames.PlayGamesPlatform.Instance.GetServerAuthCode();
            Debug.Log("Server Auth Code: " + serverAuthCode);

            LinkGoogleAccountRequest req = new LinkGoogleAccountRequest();
            req.ServerAuthCode = serverAuthCode;
            req.ForceLink = true;

            PlayFabClientAPI.LinkGoogleAccount(req,
                result => {
                    Debug.Log(Social.localUser.id + " linked to " + KTPlayManager.Instance.userId);
                },
                error =>
                {
                    Debug.Log("Could not link Device to Account");
                }
            );
        }
        else {
            GameServicesManager.Instance.AuthenticateGameService((result, message) => {
                if (result)
                {
                    // Try bind again
                    BindGameServiceToAccount();
                }
                else {
                    Debug.Log("Service Bind Error: " + message);
                }
            });
        }
    }

    public bool isUsingGameService
    {
        get
        {
            // A missing key or any stored value other than 1 reads as false. In this class, only
            // SetPreferGameService writes the key.
            if (!PlayerPrefs.HasKey("UseGameService"))
                return false;

            if (PlayerPrefs.GetInt("UseGameService") == 1)
                return true;

            return false;
        }
    }

    public void SetPreferGameService() {
        // Preloader calls this after a successful game service sign-in, so later launches go
        // through the game service route in HandleLogin.
        PlayerPrefs.SetInt("UseGameService", 1);
    }
}
