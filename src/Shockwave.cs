/*
 * A super wave that travels vertically: upward from the origin for the player, or downward from y
 * = 12 for an enemy. It carries the floored super value as one element's amount, or the raw value
 * as damage. It hits each opposing character it touches, ignores blocks, and despawns once it is
 * more than 20 units above or below the origin.
 */
using UnityEngine;

public class Shockwave : SuperAction
{
	public Element variant = Element.SHOCK;
	public float speed = 15f;

	Vector3 spawnPos = Vector3.zero;
	Vector3 direction = Vector3.up;

	#region Initialization
	public override void InitializeAction(CombatCharacter data, int? overrideTargetIndex = 0, ActionTarget? targetOverride = ActionTarget.DEFAULT, bool? isSureHit = false)
	{
		base.InitializeAction(data, overrideTargetIndex, targetOverride, false);

		// Flooring drops fractions, so for the SHOCK variant a superValue of 4.6 sets shock to 4.
		switch (variant)
		{
			case Element.SHOCK:
				combatData.shock = Mathf.FloorToInt(combatData.superValue);
				break;
			case Element.BURN:
				combatData.burn = Mathf.FloorToInt(combatData.superValue);
				break;
			case Element.CRYO:
				combatData.cryo = Mathf.FloorToInt(combatData.superValue);
				break;
			case Element.ACID:
				combatData.acid = Mathf.FloorToInt(combatData.superValue);
				break;
			default:
				rawDamage = combatData.superValue;
				break;
		}

		if (CompareTag("Player"))
		{
			spawnPos = Vector3.zero;
			direction = Vector3.up;
		}
		else
		{
			spawnPos = new Vector3(0f, 12f, 0f);
			direction = Vector3.down;
		}

		RippleEffect.Instance.EmitRipple(spawnPos, DimensionSpace.World);
		transform.position = spawnPos;
	}
	#endregion

	#region Update
	public override void Update()
	{
		CheckCustomBounds();
		transform.Translate(direction * Time.deltaTime * speed);
	}
	#endregion

	#region Custom Collision
	private void CheckCustomBounds()
	{
		if (transform.position.y > 20f || transform.position.y < -20f)
		{
			Despawn();
		}
	}
	#endregion

	#region Collision
	void OnTriggerEnter2D(Collider2D other)
	{
		// Only the opposite tag counts, so the wave passes over characters on its own side.
		if (other.gameObject.CompareTag("Enemy") && CompareTag("Player")
			|| other.gameObject.CompareTag("Player") && CompareTag("Enemy"))
		{
			ApplyHit(other.transform, other.transform.position, hitSound);
		}
	}
	#endregion
}
