/*
 * Abstract base for components that localize their text; LocalizeText does nothing unless a
 * subclass overrides it.
 */
using UnityEngine;
using UnityEngine.UI;
using PathologicalGames;

public abstract class Localizer : MonoBehaviour
{
	protected virtual void LocalizeText()
	{
	}
}
