using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows one prompt at a time; a new one takes the place of the one showing.
/// </summary>
public class GenericPromptManager : MonoBehaviour
{
	static GenericPromptManager _instance;
	public static GenericPromptManager Instance { get { return _instance; } }

	public GameObject promptMenu;
	public Text titleLabel;
	public Text messageLabel;
	public Text valueLabel;
	public GameObject cancelButton;

	GenericPromptData currentPrompt;

	void Awake()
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

	public void ShowGenericPromptMenu(GenericPromptData data)
	{
		currentPrompt = data;
		titleLabel.text = data.title;
		messageLabel.text = data.message;
		valueLabel.text = data.buttonValue;
		cancelButton.SetActive(data.buttonOption == ButtonOption.DOUBLE);
		promptMenu.SetActive(true);
		Debug.Log("Prompt: " + data.title + " / " + data.message);
	}

	/// <summary>
	/// The buttons' handler: closes the prompt, then hands the answer to its callback.
	/// </summary>
	public void AnswerPrompt(bool result)
	{
		GenericPromptData answered = currentPrompt;
		HideGenericPromptMenuWithoutCallback();
		if (answered != null && answered.callback != null)
			answered.callback(result);
	}

	public void HideGenericPromptMenuWithoutCallback()
	{
		currentPrompt = null;
		promptMenu.SetActive(false);
	}
}
