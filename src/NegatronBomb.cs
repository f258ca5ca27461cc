/*
 * A straight-flying super projectile. It loads the caster's super value into one element or into
 * raw damage, then starts at the bottom for the player or the top for an enemy. Each frame it
 * moves vertically, breaks blocks it crosses and hits characters of the opposing side. It despawns
 * once it is more than 20 units above or below the origin.
 */
using UnityEngine;

public class NegatronBomb : SuperAction
{
	public Element variant = Element.SHOCK;
	public float speed = 15f;

	Vector3 spawnPos = Vector3.zero;
	Vector3 direction = Vector3.up;
	#region Initialization

	public override void InitializeAction(CombatCharacter data, int? overrideTargetIndex = 0, ActionTarget? targetOverride = ActionTarget.DEFAULT, bool? isSureHit = false)
	{
		base.InitializeAction(data, overrideTargetIndex, targetOverride, false);

		// The super value is floored into the chosen element, so 7.9 becomes 7 shock. Any other
		// variant uses the value unfloored as raw damage.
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

	#region Collision
	private void CheckCustomBounds()
	{
		if (transform.position.y > 20f || transform.position.y < -20f)
		{
			Despawn();
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.CompareTag("Block"))
		{
			// Blocks are destroyed whichever side fired the bomb, and the kill is credited to
			// characterRef.
			if (other.gameObject.GetComponent<Block>())
			{
				other.gameObject.GetComponent<Block>().DestroyByEnemy(characterRef);
			}
		}

		if (other.gameObject.CompareTag("Enemy") && CompareTag("Player")
			|| other.gameObject.CompareTag("Player") && CompareTag("Enemy"))
		{
			ApplyHit(other.transform, other.transform.position, hitSound);
		}
	}
	#endregion
}
