public delegate void PromptDelegate(bool result);

public enum PopUpColor
{
	YELLOW,
	RED,
	TEAL
}

public enum ButtonOption
{
	SINGLE,
	DOUBLE
}

/// <summary>
/// What a prompt shows: title, message, an optional value (a price) and sprite, its colour and one
/// or two buttons. The callback gets the answer: true for the confirm button.
/// </summary>
public class GenericPromptData
{
	public string title;
	public string message;
	public string buttonValue;
	public string spriteName;
	public PopUpColor color;
	public ButtonOption buttonOption;
	public PromptDelegate callback;

	public GenericPromptData(string title, string message, string buttonValue, string spriteName, PopUpColor color, ButtonOption buttonOption, PromptDelegate callback = null)
	{
		this.title = title;
		this.message = message;
		this.buttonValue = buttonValue;
		this.spriteName = spriteName;
		this.color = color;
		this.buttonOption = buttonOption;
		this.callback = callback;
	}
}
