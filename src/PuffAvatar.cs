/*
 * Turns all darkScreen objects on or off together, and passes flash requests on to the
 * CharacterFlasher.
 */
using UnityEngine;

public class PuffAvatar : MonoBehaviour
{
	public CharacterFlasher flasher;
	public GameObject[] darkScreen;

	public void ToggleDarkScreen(bool isVisible)
	{
		for (int i = 0; i < darkScreen.Length; i++)
		{
			darkScreen[i].SetActive(isVisible);
		}
	}

	public void ToggleFlasher(bool isVisible)
	{
		flasher.ToggleFlash(isVisible);
	}

	public void Flash()
	{
		flasher.Flash();
	}
}
