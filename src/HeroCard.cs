using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A hero's card: its name, a glow for a drop target, a cover for a hero the player does not own
/// and its details.
/// </summary>
public class HeroCard : MonoBehaviour
{
	public Character characterData;
	public GameObject glow;
	public Text nameLabel;
	public GameObject lockCover;
	public GameObject details;

	public void SetCharacterData(Character character)
	{
		characterData = character;
		nameLabel.text = character.name;
	}

	public void SetOwnership(bool isOwned)
	{
		lockCover.SetActive(!isOwned);
	}

	/// <summary>
	/// Shows or hides the card's details; the drag card shows none.
	/// </summary>
	public void SetCardDisplay(bool isVisible)
	{
		details.SetActive(isVisible);
	}

	/// <summary>
	/// The plainest closer look: the card's details are shown.
	/// </summary>
	public void ExamineCard()
	{
		SetCardDisplay(true);
	}
}
