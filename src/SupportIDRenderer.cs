/*
 * At start, writes the PlayFab player ID into the label as "[ ID: … ]", only when logged in.
 */
using UnityEngine;
using UnityEngine.UI;

public class SupportIDRenderer : MonoBehaviour
{
    [SerializeField] private Text label;

	// Use this for initialization
	void Start ()
    {
		if(PlayFabManager.loggedIn)
        {
            label.text = string.Format("[ ID: {0} ]", PlayFabManager.Instance.playerID);
        }
	}
}
