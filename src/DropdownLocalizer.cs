/*
 * Relabels the first eleven options of a dropdown each time the component is enabled. Each label
 * is the matching UIDB row's string for GameManager.language, converted to upper case. The caption
 * is then updated to match the selected option.
 */
using Google2u;
using UnityEngine;
using UnityEngine.UI;

public class DropdownLocalizer : MonoBehaviour
{
    public Dropdown dropdown;
    private void OnEnable()
    {
        // The dropdown needs at least eleven options in this fixed order: Level, Rank, Power, Hp,
        // Color, Combat, Intel, Support, Medic, Quantity, Rarity. Reordering the options in the
        // inspector gives them the wrong labels. Any options after index 10 keep their text.
        dropdown.options[0].text = UIDB.Instance.GetRow(UIDB.rowIds.Level).GetStringDataByIndex(GameManager.language).ToUpper();
        dropdown.options[1].text = UIDB.Instance.GetRow(UIDB.rowIds.Rank).GetStringDataByIndex(GameManager.language).ToUpper();
        dropdown.options[2].text = UIDB.Instance.GetRow(UIDB.rowIds.Power).GetStringDataByIndex(GameManager.language).ToUpper();
        dropdown.options[3].text = UIDB.Instance.GetRow(UIDB.rowIds.Hp).GetStringDataByIndex(GameManager.language).ToUpper();
        dropdown.options[4].text = UIDB.Instance.GetRow(UIDB.rowIds.Color).GetStringDataByIndex(GameManager.language).ToUpper();
        dropdown.options[5].text = UIDB.Instance.GetRow(UIDB.rowIds.Combat).GetStringDataByIndex(GameManager.language).ToUpper();
        dropdown.options[6].text = UIDB.Instance.GetRow(UIDB.rowIds.Intel).GetStringDataByIndex(GameManager.language).ToUpper();
        dropdown.options[7].text = UIDB.Instance.GetRow(UIDB.rowIds.Support).GetStringDataByIndex(GameManager.language).ToUpper();
        dropdown.options[8].text = UIDB.Instance.GetRow(UIDB.rowIds.Medic).GetStringDataByIndex(GameManager.language).ToUpper();
        dropdown.options[9].text = UIDB.Instance.GetRow(UIDB.rowIds.Quantity).GetStringDataByIndex(GameManager.language).ToUpper();
        dropdown.options[10].text = UIDB.Instance.GetRow(UIDB.rowIds.Rarity).GetStringDataByIndex(GameManager.language).ToUpper();
        // The caption shows the selected option's label.
        dropdown.captionText.text = dropdown.options[dropdown.value].text;
    }
}
