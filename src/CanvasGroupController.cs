/*
 * Shows or hides a CanvasGroup by setting its alpha when PlayerActionTracker reports one of the
 * listed actions. It listens only while the component is enabled.
 */
using UnityEngine;

public class CanvasGroupController : MonoBehaviour
{
    [SerializeField] private CanvasGroup canvasGroup;
    public PlayerAction[] showOnEvents;
    public PlayerAction[] hideOnEvents;
    
    private void OnEnable()
    {
        PlayerActionTracker.OnPlayerAction += HandleEvents;
    }

    private void OnDisable()
    {
        PlayerActionTracker.OnPlayerAction -= HandleEvents;
    }

    private void OnDestroy()
    {
        // This unsubscribes again on destroy. Removing a handler that is not attached leaves a C#
        // event unchanged.
        PlayerActionTracker.OnPlayerAction -= HandleEvents;
    }
    
    /// <summary>
    /// showOnEvents is checked first, so an action listed in both arrays shows the group. Actions
    /// in neither list change nothing. Only alpha changes, so interactivity and raycast blocking
    /// stay as they were.
    /// </summary>
    private void HandleEvents(PlayerAction action, params string[] param)
    {
        foreach (var showEvent in showOnEvents)
        {
            if (showEvent == action)
            {
                ShowGroup();
                return;
            }
        }

        foreach (var hideEvent in hideOnEvents)
        {
            if (hideEvent == action)
            {
                HideGroup();
                return;
            }
        }
    }
    
    private void ShowGroup()
    {
        canvasGroup.alpha = 1;
    }

    private void HideGroup()
    {
        canvasGroup.alpha = 0;
    }
}
