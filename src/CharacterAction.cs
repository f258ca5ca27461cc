using System.Collections.Generic;
using UnityEngine;
using PathologicalGames;

public enum ActionTarget
{
	DEFAULT
}

/// <summary>
/// NONE is the plain, non-elemental variant.
/// </summary>
public enum Element
{
	NONE,
	SHOCK,
	BURN,
	CRYO,
	ACID
}

public enum StatusEffect
{
	SHIELD,
	SHOCK,
	BURN,
	CRYO,
	ACID
}

/// <summary>
/// Only the types of two HitData fields; nothing in this part names a member.
/// </summary>
public enum ActionIntent
{
}

public enum ColorType
{
}

public enum DimensionSpace
{
	World
}

/// <summary>
/// An attack or super attack, spawned from the Attacks pool by its caster. It takes the caster's
/// side (its tag) and a copy of its stats, and aims at the other side.
/// </summary>
public class CharacterAction : MonoBehaviour
{
	public float rawDamage;
	public float bonusMultiplier = 1f;
	public Character combatData;
	public CombatCharacter characterRef;
	public List<CombatCharacter> combatTarget = new List<CombatCharacter>();
	public int targetIndex;
	public string hitSound = "event:/Combat/Hit";
	protected bool isSureHit;

	#region Initialization

	public virtual void InitializeAction(CombatCharacter data, int? overrideTargetIndex = 0, ActionTarget? targetOverride = ActionTarget.DEFAULT, bool? isSureHit = false)
	{
		characterRef = data;
		combatData = data.combatData.CloneCharacter();
		gameObject.tag = data.gameObject.tag;
		rawDamage = 0f;
		// The default target is the other side of the caster's.
		combatTarget = CombatCharacter.Opponents(this);
		targetIndex = overrideTargetIndex ?? 0;
		this.isSureHit = isSureHit == true;
	}

	/// <summary>
	/// For the player's actions, the enemy the player has chosen, if it is still a target.
	/// </summary>
	public void OverrideTargetUsingTargeter()
	{
		CombatCharacter chosen = PlayerController.Instance.target;
		if (CompareTag("Player") && chosen != null && combatTarget.Contains(chosen))
		{
			targetIndex = combatTarget.IndexOf(chosen);
		}
	}

	#endregion

	public virtual void Update()
	{
	}

	#region Hit

	/// <summary>
	/// The hit carries the raw damage, scaled by the bonus, and the caster's status amounts.
	/// </summary>
	public void ApplyHit(Transform target, Vector3 hitPosition, string sound)
	{
		HitData hitData = new HitData();
		hitData.hitValue = Mathf.FloorToInt(rawDamage * bonusMultiplier);
		hitData.AddBonuses(combatData.burn, combatData.cryo, combatData.shock, combatData.acid, 0, 0, 0, 0);
		hitData.isSureHit = isSureHit;
		AudioManager.Instance.Play(sound, 0f, hitPosition);
		target.GetComponent<CombatCharacter>().TakeHit(hitData);
	}

	public void Despawn()
	{
		PoolManager.Pools["Attacks"].Despawn(transform);
	}

	#endregion
}

public class SuperAction : CharacterAction
{
}
