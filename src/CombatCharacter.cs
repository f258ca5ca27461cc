using System.Collections.Generic;
using UnityEngine;
using PathologicalGames;

/// <summary>
/// A fighter on the battlefield: a pod, an enemy or a block. Its stats for the battle are a copy
/// (combatData) of its character, or made from its level when it has none.
/// </summary>
public class CombatCharacter : CombatObject
{
	/// <summary>The super meter is full at this energy.</summary>
	public const float maxEnergy = 100f;

	public Character characterData;
	public Character combatData;
	public Transform root;
	public Transform center;
	public CharacterFlasher flasher;
	public float deathExplosionSize = 1f;
	// Stats of a piece without a character, a level's worth each: the plainest scaling.
	public int healthPerLevel = 10;
	public int attackPerLevel = 2;
	/// <summary>Each status and its amount.</summary>
	public Dictionary<StatusEffect, int> statusEffects = new Dictionary<StatusEffect, int>();

	protected int maxHealth;

	#region Initialization

	public virtual void InitializeStats(Character _characterData, int _level)
	{
		characterData = _characterData;
		combatData = _characterData != null ? _characterData.CloneCharacter() : new Character { name = name, hp = healthPerLevel * _level, attack = attackPerLevel * _level };
		combatData.level = _level;
		maxHealth = combatData.hp;
		statusEffects.Clear();
	}

	public int GetCharacterLevel()
	{
		return combatData.level;
	}

	#endregion

	#region Attack

	/// <summary>
	/// The other side's fighters: the enemies for the player's side, the standing pods otherwise.
	/// </summary>
	public static List<CombatCharacter> Opponents(Component side)
	{
		return side.CompareTag("Player") ? SpawnManager.Instance.enemyList : BattleTeamManager.Instance.GetActivePods();
	}

	/// <summary>
	/// Hits one fighter of the other side, chosen at random, with this one's attack.
	/// </summary>
	public virtual void Attack()
	{
		List<CombatCharacter> targets = Opponents(this);
		if (targets.Count == 0)
			return;
		HitData hitData = new HitData();
		hitData.hitValue = combatData.attack;
		targets[Random.Range(0, targets.Count)].TakeHit(hitData);
	}

	/// <summary>
	/// Spends the super meter on the character's super, spawned from the Attacks pool.
	/// </summary>
	public virtual void SuperAttack()
	{
		combatData.energy = 0f;
		UpdateSuperRenderer(combatData.energy);
		Transform action = PoolManager.Pools["Attacks"].Spawn(combatData.super, center.position, Quaternion.identity);
		action.GetComponent<CharacterAction>().InitializeAction(this);
	}

	public void AddEnergy(float amount)
	{
		combatData.energy = Mathf.Min(combatData.energy + amount, maxEnergy);
		UpdateSuperRenderer(combatData.energy);
	}

	#endregion

	#region Receive Damage

	/// <summary>
	/// A hit's status amounts add to this fighter's, then its damage is taken.
	/// </summary>
	public virtual void TakeHit(HitData hitData)
	{
		AddStatus(StatusEffect.SHOCK, hitData.shockBonus);
		AddStatus(StatusEffect.BURN, hitData.burnBonus);
		AddStatus(StatusEffect.CRYO, hitData.cryoBonus);
		AddStatus(StatusEffect.ACID, hitData.acidBonus);
		if (hitData.hitValue > 0)
			UpdateHealthRenderer(-hitData.hitValue);
	}

	void AddStatus(StatusEffect statusEffect, int amount)
	{
		if (amount > 0)
		{
			int held;
			statusEffects.TryGetValue(statusEffect, out held);
			statusEffects[statusEffect] = held + amount;
		}
	}

	public bool HasStatusEffect(StatusEffect statusEffect)
	{
		int amount;
		return statusEffects.TryGetValue(statusEffect, out amount) && amount > 0;
	}

	/// <summary>
	/// The shield absorbs what it can of the damage (a negative delta) and wears down by as much;
	/// the rest of the damage is returned.
	/// </summary>
	public int CalculateShieldBlock(int damageDelta)
	{
		int blocked = Mathf.Min(statusEffects[StatusEffect.SHIELD], -damageDelta);
		statusEffects[StatusEffect.SHIELD] -= blocked;
		return damageDelta + blocked;
	}

	/// <summary>
	/// A piece's own health: at zero it is destroyed.
	/// </summary>
	public virtual void UpdateHealthRenderer(int damageDelta)
	{
		combatData.hp = Mathf.Min(combatData.hp + damageDelta, maxHealth);
		if (combatData.hp <= 0)
			Destroy();
	}

	/// <summary>
	/// Pieces on the grid show no meter of their own in this part.
	/// </summary>
	public virtual void UpdateSuperRenderer(float energyAmount)
	{
	}

	#endregion

	#region Leave

	/// <summary>
	/// A destroyed piece leaves the grid and goes back to its pool.
	/// </summary>
	public virtual void Destroy()
	{
		Despawn();
	}

	public virtual void Revive()
	{
		combatData.hp = maxHealth;
	}

	public void Despawn()
	{
		SpawnManager.Instance.Despawn(gameObject, blockType);
	}

	/// <summary>
	/// Leaves the grid at once; the fade itself is only a look.
	/// </summary>
	public void FadeOut()
	{
		Despawn();
	}

	#endregion
}
