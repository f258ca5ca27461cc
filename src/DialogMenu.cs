/*
 * Keeps a single dialog instance and shows or hides its menu object. It records the new state
 * before raising the static event with Show or Hide, so listeners already see the updated state.
 */
using UnityEngine;

public enum DialogState
{
	Active,
	Inactive
}

public enum DialogMenuEvent
{
	Show,
	Hide
}

/// <summary>
/// The menu's dialog. Showing or hiding it is announced to whoever listens.
/// </summary>
public class DialogMenu : MonoBehaviour
{
	public delegate void DialogMenuEventDelegate(DialogMenuEvent dialogEvent);
	public static event DialogMenuEventDelegate OnDialogMenuEvent;

	static DialogMenu _instance;
	public static DialogMenu Instance { get { return _instance; } }

	public GameObject menu;
	public DialogState dialogState = DialogState.Inactive;

	void Awake()
	{
		if (_instance == null)
		{
			_instance = this;
		}

		// A second copy destroys itself, so Instance stays the first one to wake.
		if (_instance != this)
		{
			Destroy(gameObject);
		}
	}

	public void Show()
	{
		SetState(true, DialogState.Active, DialogMenuEvent.Show);
	}

	public void Hide()
	{
		SetState(false, DialogState.Inactive, DialogMenuEvent.Hide);
	}

	void SetState(bool isVisible, DialogState state, DialogMenuEvent dialogEvent)
	{
		menu.SetActive(isVisible);
		dialogState = state;
		// With no subscriber the event is null, so it is checked before invoking.
		if (OnDialogMenuEvent != null)
			OnDialogMenuEvent.Invoke(dialogEvent);
	}
}
