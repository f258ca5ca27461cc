using UnityEngine;

/// <summary>
/// Swipes the menu's scroll view. ScrollHandler turns it off while a dialog shows; nothing here
/// calls a member of its own.
/// </summary>
public class ScrollSwipeManager : MonoBehaviour
{
}
