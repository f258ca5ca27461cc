using UnityEngine;

/// <summary>
/// The white flash of a character: a white copy of its look, shown over it.
/// </summary>
public class CharacterFlasher : MonoBehaviour
{
	public GameObject flash;

	// The plainest flash: a tenth of a second.
	const float flashTime = 0.1f;

	public void ToggleFlash(bool isVisible)
	{
		flash.SetActive(isVisible);
	}

	public void Flash()
	{
		ToggleFlash(true);
		Invoke("EndFlash", flashTime);
	}

	void EndFlash()
	{
		ToggleFlash(false);
	}
}
