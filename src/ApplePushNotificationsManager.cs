/*
 * Shows iOS remote notifications inside the game and registers the device for push with PlayFab.
 * Only the first instance is kept. Registration happens only past a progress threshold: it asks
 * the OS for alert, badge and sound permission, then sends the device token to PlayFab if the
 * device already has one. While enabled, it listens for player actions. When the main hub loads
 * without events, or the menu scene loads, it passes each pending notification's alert text to the
 * serialized renderer and then empties the OS queue.
 */
using UnityEngine;
using System.Security.Cryptography;

using PlayFab;
using PlayFab.ClientModels;
using UnityEngine.iOS;

public class ApplePushNotificationsManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to wake; any later instance destroys its own GameObject.
    /// </summary>
    private static ApplePushNotificationsManager _instance;
    [SerializeField] private PushNotificationRenderer notificationRenderer;

    public static ApplePushNotificationsManager Instance { get { return _instance;} }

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
        PlayerActionTracker.OnPlayerAction += HandlePlayerAction;
    }
    void OnDisable()
    {
        PlayerActionTracker.OnPlayerAction -= HandlePlayerAction;
    }

    // Use this for initialization
    void Start()
    {

    }

    public void RegisterPushNotifications()
    {
        // The comparison is strict, so a player exactly at the threshold is not registered.
        if (PlayerDataManager.Instance.GetPlayerProgress() > GameSettings.allowEventAtProgress)
        {
            NotificationServices.RegisterForNotifications(NotificationType.Alert | NotificationType.Badge | NotificationType.Sound, true);
            // Right after the permission request the token may not exist yet; the PlayFab call
            // then returns without sending.
            RegisterPlayFabPushNotifications();
        }
    }

    /// <summary>
    /// Sends the device token, as hex, to PlayFab; nothing is sent before the device has one.
    /// </summary>
    void RegisterPlayFabPushNotifications()
    {
        byte[] token = NotificationServices.deviceToken;
        if (token == null)
            return;

        // BitConverter gives "AB-01" for the bytes 0xAB, 0x01; removing the dashes sends "AB01".
        PlayFabClientAPI.RegisterForIOSPushNotification(
            new RegisterForIOSPushNotificationRequest { DeviceToken = System.BitConverter.ToString(token).Replace("-", "") },
            result => Debug.Log("Push notifications registered with PlayFab"),
            error => Debug.LogWarning("Push registration failed: " + error.ErrorMessage));
    }

    void HandlePlayerAction(PlayerAction action, string[] param)
    {
        if (action == PlayerAction.OnLoadedMainHubWithoutEvents || action == PlayerAction.OnLoadedMenuScene)
        {
            // Only these two actions trigger display of queued notifications.
            GetAppleNotifications();
        }
    }

    public void GetAppleNotifications()
    {
        foreach (RemoteNotification notification in NotificationServices.remoteNotifications)
        {
            notificationRenderer.ShowNotification(notification.alertBody);
        }
        // Clearing after display keeps the same notification from showing again on the next hub or
        // menu load.
        NotificationServices.ClearRemoteNotifications();
    }
}
