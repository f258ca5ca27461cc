/*
 * Locks scrolling while a DialogMenu dialog is shown by disabling the ScrollRect and the
 * ScrollSwipeManager, and unlocks it otherwise. When enabled, it matches the dialog's current
 * state and then follows dialog events. Viewing the daily reward page also unlocks scrolling.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollHandler : MonoBehaviour
{
	public ScrollRect scrollRect;
	public ScrollSwipeManager scrollSwipeManager;
	    
	private void OnEnable()
	{
		DialogMenu.OnDialogMenuEvent += ToggleScrollLock;
		PlayerActionTracker.OnPlayerAction += PlayerActionHandler;
		
		// Dialog events raised while this component was disabled were missed, so the current state
		// is applied here. Any state other than Active or Inactive leaves the components as they
		// are.
		if (DialogMenu.Instance)
		{
			switch (DialogMenu.Instance.dialogState)
			{
				case DialogState.Active:
					LockScroll();
					break;
				case DialogState.Inactive:
					UnlockScroll();
					break;
			} 
		}
	}

	private void OnDisable()
	{
		DialogMenu.OnDialogMenuEvent -= ToggleScrollLock;
		PlayerActionTracker.OnPlayerAction -= PlayerActionHandler;
	}
	
	private void PlayerActionHandler(PlayerAction action, params string[] param)
	 {
		 if (action == PlayerAction.OnViewDailyRewardPage)
		 {
			 UnlockScroll();
		 }
	 }
	
	/// <summary>
	/// Every event other than Show unlocks scrolling, including event values added later.
	/// </summary>
	void ToggleScrollLock(DialogMenuEvent dialogEvent)
	{
		switch (dialogEvent)
		{
			case DialogMenuEvent.Show:
				LockScroll();
				break;
			case DialogMenuEvent.Hide:
				UnlockScroll();
				break;
			default:
				UnlockScroll();
				break;
		}
	}

	/// <summary>
	/// Either reference may be left unassigned. A missing one is skipped and the other is still
	/// toggled.
	/// </summary>
	void LockScroll()
	{
		if (scrollRect)
		{
			scrollRect.enabled = false;
		}

		if (scrollSwipeManager)
		{
			scrollSwipeManager.enabled = false;
		}
	}

	void UnlockScroll()
	{
		if (scrollRect)
		{
			scrollRect.enabled = true;
		}

		if (scrollSwipeManager)
		{
			scrollSwipeManager.enabled = true;
		}
	}
}
