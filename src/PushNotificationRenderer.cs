/*
 * Shows one notification message at a time: it plays a notice sound, sets the label text and
 * restarts the show animation. Hiding restarts the hide animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class PushNotificationRenderer : MonoBehaviour
{
    [SerializeField] private Animator anim;
    [SerializeField] private Text notificationLabel;
    private static PushNotificationRenderer _instance;
    public static PushNotificationRenderer Instance { get { return _instance; } }

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }

        if (_instance != this)
        {
            Destroy(this.gameObject);
        }
    }

    public void ShowNotification(string message)
    {
        AudioManager.Instance.Play("event:/UI/Notice", 1f);
        notificationLabel.text = message;
        // Layer 0 and normalized time 0 restart the clip even if it is already playing.
        anim.Play("ShowNotification", 0, 0);
    }

    public void HideNotification()
    {
        anim.Play("HideNotification", 0, 0);
    }
}
