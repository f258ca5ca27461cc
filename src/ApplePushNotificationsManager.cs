using UnityEngine;
using System.Security.Cryptography;

using PlayFab;
using PlayFab.ClientModels;

public class ApplePushNotificationsManager : MonoBehaviour
{
    private static ApplePushNotificationsManager _instance;
    [SerializeField] private PushNotificationRenderer notificationRenderer;

    public static ApplePushNotificationsManager Instance { get { return _instance;} }

    /// <summary>
    /// First instance becomes the singleton; any later copy destroys its whole GameObject,
    /// including other components on it.
    /// </summary>
    private void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }

        if (_instance != this)
        {
            Destroy(gameObject);
        }
    }

    void OnEnable()
    {
    }
    void OnDisable()
    {
    }

    // Use this for initialization
    void Start()
    {

    }

    public void RegisterPushNotifications()
    {
        // Only players strictly past the event progress threshold qualify.
        if (PlayerDataManager.Instance.GetPlayerProgress() > GameSettings.allowEventAtProgress)
        {

        }
    }

    void RegisterPlayFabPushNotifications()
    {
    }

    void HandlePlayerAction(PlayerAction action, string[] param)
    {
        // Notices are fetched on reaching the main hub without events or the menu scene.
        if (action == PlayerAction.OnLoadedMainHubWithoutEvents || action == PlayerAction.OnLoadedMenuScene)
        {
            GetAppleNotifications();
        }
    }

    public void GetAppleNotifications()
    {
    }
}
