/*
 * A pooled label showing a character's shield amount. It is placed at the parent's position when
 * set up, updated as the value changes, and returned to the "Effects" pool on despawn.
 */
using UnityEngine;
using UnityEngine.UI;
using PathologicalGames;

public class Shield : MonoBehaviour
{
	public Text shieldValueLabel;

	#region Initialization

	public void InitializeShield(Transform parent, int shieldValue)
	{
		transform.position = parent.position;
		shieldValueLabel.text = shieldValue.ToString();
	}

	public void UpdateShield(int shieldValue)
	{
		shieldValueLabel.text = shieldValue.ToString();
	}

	public void DespawnShield()
	{
		PoolManager.Pools["Effects"].Despawn(transform);
	}

	#endregion
}
