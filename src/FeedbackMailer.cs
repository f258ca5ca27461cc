/*
 * Opens a prefilled feedback email through a mailto link, either on request or from a prompt shown
 * after a three-finger hold of three seconds. The body carries the device model, OS, game version
 * and account identifiers, so a report can be matched to a player.
 */
using UnityEngine;

public class FeedbackMailer : MonoBehaviour
{
	private bool emergencyPrompt = false;
	private float holdTime = 0f;

	#region Mailer
	public void EmailUs()
	{
		string email = "feedback@studio.example";

		string subject = MyEscapeURL("WAR PODS Feedback / Suggestions");

		string body = MyEscapeURL("Enter your message here" + "\n\n\n\n" +
			"Was the tutorial fun?" + "\n\n" +
			"Was the tutorial boss tough?" + "\n\n" +
			"Was there something you couldn't understand?" + "\n\n" +
			"________" + "\n\n" +
			"Please Do Not Modify These" + "\n\n" +
			"Model: " + SystemInfo.deviceModel + "\n\n" +
			"OS: " + SystemInfo.operatingSystem + "\n\n" +
			"Version: " + GameSettings.versionCode + "\n\n" +
			"KTAccount: " + KTPlayManager.Instance.GetKTPlayIdOnDevice() + "\n\n" +
			"Identifier: " + PlayFab.PlayFabSettings.DeviceUniqueIdentifier + "\n\n" +
			"________");

		Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
	}

	/// <summary>
	/// EscapeURL encodes spaces as "+", and a mailto link does not read "+" as a space, so each one
	/// becomes "%20".
	/// </summary>
	string MyEscapeURL(string url)
	{
		return WWW.EscapeURL(url).Replace("+", "%20");
	}

	#endregion

	#region Panic
	void Update()
	{
		if (Input.touchCount >= 3 && !emergencyPrompt)
		{
			holdTime += RealTime.deltaTime;
			Debug.Log(holdTime);
			// Time adds up only while three or more fingers stay down and no prompt is open, and
			// lifting a finger resets it. emergencyPrompt blocks a second prompt until PanicButton
			// clears it.
			if (holdTime >= 3f && !emergencyPrompt)
			{
				emergencyPrompt = true;
				AudioManager.Instance.Play("event:/UI/Doorbell");
				GenericPromptManager.Instance.ShowGenericPromptMenu(
					new GenericPromptData("DON'T PANIC", "Evil bugs getting in the way of your game? Send us an email!",
								string.Empty, string.Empty, PopUpColor.YELLOW, ButtonOption.DOUBLE,
								new PromptDelegate(PanicButton)));
			}
		}
		else
		{
			if (holdTime != 0f)
			{
				holdTime = 0f;
			}
		}
	}

	private void PanicButton(bool result)
	{
		if (result)
		{
			EmailUs();
		}

		emergencyPrompt = false;
		holdTime = 0f;
	}
	#endregion
}
