/*
 * Reports chapter-completion achievements through Unity's Social API when the victory page is
 * shown. It uses the Game Center IDs on iPhone and the Google IDs everywhere else. The component
 * is a singleton. It subscribes to PlayerActionTracker one second after being enabled and
 * unsubscribes when disabled. Each report is skipped unless the local user is authenticated.
 */
using Google2u;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class GameServicesReporter : MonoBehaviour
{
    private enum Platform
    {
        IOS,
        GOOGLE
    }
    private static GameServicesReporter _instance;
    public static GameServicesReporter Instance { get { return _instance; } }
    
    private Platform platform;
    
    private void Awake()
    {
        if (_instance == null)
            _instance = this;
        if (_instance != this)
            GameObject.Destroy(gameObject);
    }
    
    void OnEnable()
    {
        // On an iOS device the reports below send the Game Center IDs; elsewhere the Google ones.
        platform = Application.platform == RuntimePlatform.IPhonePlayer ? Platform.IOS : Platform.GOOGLE;
            
        // The subscription is delayed by one second, so actions reported in that first second
        // after enabling are not seen.
        Invoke(nameof(SubscribeToEvents), 1);
    }

    void OnDisable()
    {
        UnsubscribeToEvents();
    }

    private void SubscribeToEvents()
    {
        PlayerActionTracker.OnPlayerAction += PlayerEvent;
    }

    private void UnsubscribeToEvents()
    {
        PlayerActionTracker.OnPlayerAction -= PlayerEvent;
    }

    /// <summary>
    /// OnViewVictoryPage is the only action handled. Its first parameter must be the level key, so
    /// a call with no parameters would fail on param[0].
    /// </summary>
    private void PlayerEvent(PlayerAction action, params string[] param)
    {
        switch (action)
        {
        case PlayerAction.OnViewVictoryPage:
            ReportProgressAchievement(param[0]);
            break;
        }
    }

    void ReportProgressAchievement(string level)
    {
        // Reports made while the user is not signed in are logged and dropped. Nothing queues them
        // for later.
        if (!Social.Active.localUser.authenticated)
        {
            Debug.Log("<color=yellow>User not authenticated</color>");
            return;
        }
        Debug.Log("<color=yellow>Reporting progress on </color>" + platform);
        
        // The level key must match one of these cases exactly, and any other key reports nothing.
        // Each case sends 100 for one chapter's achievement ID, for example "C0L5" sends the
        // chapter 1 ID. The callback is null, so success or failure is not checked.
        switch (level)
        {
            case "C0L5":
                // platform can only be GOOGLE or IOS, so exactly one of each pair of calls runs.
                if (platform == Platform.GOOGLE)
                    Social.ReportProgress("GOOGLE_ACHIEVEMENT_ID_CHAPTER_1", 100f, null);
                else if (platform == Platform.IOS)
                    Social.ReportProgress("completedChapter1", 100f, null);
                break;
            case "C1L7":
                if (platform == Platform.GOOGLE)
                    Social.ReportProgress("GOOGLE_ACHIEVEMENT_ID_CHAPTER_2", 100f, null);
                else if (platform == Platform.IOS)
                    Social.ReportProgress("completedChapter2", 100f, null);
                break;
            case "C2L8":
                if (platform == Platform.GOOGLE)
                    Social.ReportProgress("GOOGLE_ACHIEVEMENT_ID_CHAPTER_3", 100f, null);
                else if (platform == Platform.IOS)
                    Social.ReportProgress("completedChapter3", 100f, null);
                break;
            case "C3L9":
                if (platform == Platform.GOOGLE)
                    Social.ReportProgress("GOOGLE_ACHIEVEMENT_ID_CHAPTER_4", 100f, null);
                else if (platform == Platform.IOS)
                    Social.ReportProgress("completedChapter4", 100f, null);
                break;
            case "C4L11":
                if (platform == Platform.GOOGLE)
                    Social.ReportProgress("GOOGLE_ACHIEVEMENT_ID_CHAPTER_5", 100f, null);
                else if (platform == Platform.IOS)
                    Social.ReportProgress("completedChapter5", 100f, null);
                break;
            case "C5L12":
                if (platform == Platform.GOOGLE)
                    Social.ReportProgress("GOOGLE_ACHIEVEMENT_ID_CHAPTER_6", 100f, null);
                else if (platform == Platform.IOS)
                    Social.ReportProgress("completedChapter6", 100f, null);
                break;
            case "C6L14":
                if (platform == Platform.GOOGLE)
                    Social.ReportProgress("GOOGLE_ACHIEVEMENT_ID_CHAPTER_7", 100f, null);
                else if (platform == Platform.IOS)
                    Social.ReportProgress("completedChapter7", 100f, null);
                break;
            case "C7L16":
                if (platform == Platform.GOOGLE)
                    Social.ReportProgress("GOOGLE_ACHIEVEMENT_ID_CHAPTER_8", 100f, null);
                else if (platform == Platform.IOS)
                    Social.ReportProgress("completedChapter8", 100f, null);
                break;
            case "C8L19":
                if (platform == Platform.GOOGLE)
                    Social.ReportProgress("GOOGLE_ACHIEVEMENT_ID_CHAPTER_9", 100f, null);
                else if (platform == Platform.IOS)
                    Social.ReportProgress("completedChapter9", 100f, null);
                break;
            case "C9L24":
                if (platform == Platform.GOOGLE)
                    Social.ReportProgress("GOOGLE_ACHIEVEMENT_ID_CHAPTER_10", 100f, null);
                else if (platform == Platform.IOS)
                    Social.ReportProgress("completedChapter10", 100f, null); 
                break;
            
        }
    }
}
