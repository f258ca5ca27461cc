/*
 * Loads the Preloader or the Menu and checks services outside play: the notification banner, push
 * registration and delivery, the feedback mail, the three-finger hold that offers that mail, and
 * chapter achievements reported on victory. Saved PlayerData, NotificationServices,
 * Input.touchCount and Application.platform are set up before the scene runs. Results are read
 * back from the banner, the captured log, Application.openedURL and the Social platform's
 * progress.
 */
using System.Linq;
using PlayFab;
using UnityEngine;
using UnityEngine.iOS;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using Xunit;

/// <summary>The banner, push notifications, the feedback mail and the achievements.</summary>
public class ServicesTests : SceneTest
{
	[Fact]
	public void TheBannerShowsAMessageWithItsSoundAndHides()
	{
		SceneManager.LoadScene("Preloader");
		PushNotificationRenderer.Instance.ShowNotification("Event starts!");
		Assert.Equal("Event starts!", Banner());
		Assert.Contains("Sound: event:/UI/Notice", log);
		PushNotificationRenderer.Instance.HideNotification();
		// The banner's Animator plays ShowNotification and then HideNotification, in that order.
		Assert.Equal(new[] { "ShowNotification", "HideNotification" }, PushNotificationRenderer.Instance.GetComponent<Animator>().played);
	}

	[Theory]
	[InlineData(6, true)]
	[InlineData(5, false)]
	public void APlayerPastTheEventProgressRegistersAndSeesNoticesInTheMenu(int progress, bool registered)
	{
		// Progress 6 registers a push token during the Preloader's 0.3 s and progress 5 does not.
		// Either way, a notification delivered before the Menu loads is shown on the Menu's banner
		// and removed from the queue.
		SaveOnDevice(new PlayerData { progress = progress });
		SceneManager.LoadScene("Preloader");
		Engine.Run(0.3f);
		Assert.Equal(registered, PlayFabServer.Accounts.Single().PushToken != null);

		NotificationServices.Deliver("Double crystals today");
		SceneManager.LoadScene("Menu");
		Assert.Equal("Double crystals today", Banner());
		Assert.Empty(NotificationServices.remoteNotifications);
	}

	[Fact]
	public void EmailUsOpensAMailWithTheEscapedSubjectAndBody()
	{
		SceneManager.LoadScene("Preloader");
		Engine.Run(0.6f);
		// The Preloader's launch call runs first, so the account line is present in the mail body.
		Find<Preloader>().LaunchKTPlay();
		Find<FeedbackMailer>().EmailUs();
		string url = Application.openedURL;
		Assert.StartsWith("mailto:feedback@studio.example?subject=", url);
		// Spaces are encoded as %20 and never as +.
		Assert.Contains("%20Feedback%20%2F%20Suggestions&body=Enter%20your%20message%20here", url);
		Assert.DoesNotContain("+", url);
		foreach (string line in new[] { "Model: " + SystemInfo.deviceModel, "OS: " + SystemInfo.operatingSystem, "Version: 1.0.0", "KTAccount: kt-10001", "Identifier: device-0001" })
			Assert.Contains(WWW.EscapeURL(line).Replace("+", "%20"), url);
	}

	[Fact]
	public void HoldingThreeFingersOffersTheMailAndEitherAnswerRearms()
	{
		SceneManager.LoadScene("Preloader");
		Input.touchCount = 3;
		// Three fingers held for 2.9 s show nothing. By 3.1 s the prompt has appeared, with a
		// cancel button.
		Engine.Run(2.9f);
		Assert.Null(PromptMessage());
		Engine.Run(0.2f);
		Assert.Equal("DON'T PANIC", GenericPromptManager.Instance.titleLabel.text);
		Assert.True(GenericPromptManager.Instance.cancelButton.activeSelf);

		// Declining opens no URL. After another 3.1 s of holding, accepting opens a mailto link.
		GenericPromptManager.Instance.AnswerPrompt(false);
		Assert.Null(Application.openedURL);
		Engine.Run(3.1f);
		GenericPromptManager.Instance.AnswerPrompt(true);
		Assert.StartsWith("mailto:", Application.openedURL);

		// Lifting the fingers for one frame resets the hold, and 2 s of holding again is short of
		// the 3 s needed.
		Input.touchCount = 0;
		Engine.Step(0.02f);
		Input.touchCount = 3;
		Engine.Run(2f);
		Assert.Null(PromptMessage());
	}

	[Fact]
	public void AChapterEndingVictoryReportsItsAchievementOnlyWhenSignedIn()
	{
		SceneManager.LoadScene("Preloader");
		Engine.Run(1.1f);
		Local platform = (Local)Social.Active;
		// Without a signed-in user, the chapter-ending victory reports nothing.
		PlayerActionTracker.Instance.ReportAction(PlayerAction.OnViewVictoryPage, "C0L5");
		Assert.Empty(platform.progress);

		Social.localUser.Authenticate(null);
		// C0L4 does not end a chapter. C4L11 ends chapter index 4, which reports chapter 5 at 100
		// and nothing else.
		PlayerActionTracker.Instance.ReportAction(PlayerAction.OnViewVictoryPage, "C0L4");
		Assert.Empty(platform.progress);
		PlayerActionTracker.Instance.ReportAction(PlayerAction.OnViewVictoryPage, "C4L11");
		Assert.Equal(100.0, platform.progress["GOOGLE_ACHIEVEMENT_ID_CHAPTER_5"]);
		Assert.Single(platform.progress);
	}

	[Fact]
	public void OnAnIOSDeviceAChapterEndingVictoryReportsTheGameCenterAchievement()
	{
		// On IPhonePlayer the achievement is reported under its Game Center key rather than the
		// Google one.
		Application.platform = RuntimePlatform.IPhonePlayer;
		SceneManager.LoadScene("Preloader");
		Engine.Run(1.1f);
		Social.localUser.Authenticate(null);
		PlayerActionTracker.Instance.ReportAction(PlayerAction.OnViewVictoryPage, "C0L5");
		Assert.Equal(new[] { "completedChapter1" }, ((Local)Social.Active).progress.Keys);
	}
}
