/*
 * Casts each super attack by hand in a started battle and checks whom it hits, by how much and
 * when its object leaves the scene. Cast spawns the attack from the Attacks pool at the caster's
 * center and initializes it with the caster. Engine.Run advances time so hits and despawns can be
 * checked just before and just after their delays. Health snapshots taken before a cast are
 * compared afterwards to show which fighters were not harmed.
 */
using System.Linq;
using PathologicalGames;
using UnityEngine;
using Xunit;

/// <summary>The super attacks, cast in a battle of the Game scene.</summary>
public class SuperAttackTests : BattleTest
{
	/// <summary>
	/// InitializeAction may move the attack from this spawn point, as the bomb and shockwave
	/// position checks show.
	/// </summary>
	static T Cast<T>(CombatCharacter caster, string super) where T : CharacterAction
	{
		T action = PoolManager.Pools["Attacks"].Spawn(super, caster.center.position, Quaternion.identity).GetComponent<T>();
		action.InitializeAction(caster);
		return action;
	}

	/// <summary>
	/// Current hp of each fighter in list order, so two snapshots can be compared with
	/// Assert.Equal.
	/// </summary>
	static int[] Health(System.Collections.Generic.IEnumerable<CombatCharacter> fighters)
	{
		return fighters.Select(f => f.combatData.hp).ToArray();
	}

	[Fact]
	public void ThePlayersNegatronBombBreaksBlocksAndShocksOnlyTheEnemiesThenDespawns()
	{
		SpawnManager spawn = StartBattle();
		WarPod chloe = BattleTeamManager.Instance.warPods[1];
		int[] enemyHealth = Health(spawn.enemyList);
		int teamHealth = HealthMeterManager.Instance.currentHealth;
		NegatronBomb bomb = Cast<NegatronBomb>(chloe, "NegatronBomb");
		// The player's bomb places itself at the world origin, whatever the caster's center.
		Assert.Equal(Vector3.zero, bomb.transform.position);
		Engine.Run(1f);
		Assert.Empty(spawn.GetBlockList());
		// Every enemy gets 12 of shock and loses no hp, and the shared team health is untouched.
		Assert.All(spawn.enemyList, e => Assert.Equal(12, e.statusEffects[StatusEffect.SHOCK]));
		Assert.Equal(enemyHealth, Health(spawn.enemyList));
		Assert.Equal(teamHealth, HealthMeterManager.Instance.currentHealth);
		// The bomb is still active at 1 and gone by 1.5.
		Assert.True(bomb.gameObject.activeSelf);
		Engine.Run(0.5f);
		Assert.False(bomb.gameObject.activeSelf);
	}

	[Fact]
	public void AnEnemysPlainShockwaveComesDownOnThePodsAndLeavesBlocksAndEnemies()
	{
		SpawnManager spawn = StartBattle();
		CombatCharacter enemy = spawn.enemyList[0];
		// With superValue 8.7 each of the three pods loses 8, so the shared health goes from 100
		// to 76.
		enemy.combatData.superValue = 8.7f;
		int[] enemyHealth = Health(spawn.enemyList);
		int blocks = spawn.GetBlockList().Count;
		Shockwave wave = PoolManager.Pools["Attacks"].Spawn("Shockwave", Vector3.zero, Quaternion.identity).GetComponent<Shockwave>();
		// The variant is set before InitializeAction so the cast uses the plain one.
		wave.variant = Element.NONE;
		wave.InitializeAction(enemy);
		// An enemy's wave starts at height 12, above the pods, not at the caster.
		Assert.Equal(new Vector3(0f, 12f, 0f), wave.transform.position);
		Engine.Run(1f);
		Assert.Equal(100 - 3 * 8, HealthMeterManager.Instance.currentHealth);
		Assert.Equal(enemyHealth, Health(spawn.enemyList));
		Assert.Equal(blocks, spawn.GetBlockList().Count);
		Engine.Run(1.5f);
		Assert.False(wave.gameObject.activeSelf);
	}

	[Theory]
	[InlineData("Panic", 2.1667f, 1.5f)]
	[InlineData("Scanner", 1.5f, 0.2f)]
	[InlineData("StasisField", 1.2f, 1.5f)]
	public void EffectSupersHitTheChosenTargetAfterTheirDelayThenDespawnAndStopWhenDisabled(string super, float hitDelay, float despawnDelay)
	{
		SpawnManager spawn = StartBattle();
		CombatCharacter chosen = spawn.enemyList[1], other = spawn.enemyList[0];
		// Tapping the enemy makes it the chosen target the super aims at.
		Engine.Send(chosen.gameObject, "OnMouseUpAsButton");
		WarPod sparky = BattleTeamManager.Instance.warPods[2];
		CharacterAction action = Cast<CharacterAction>(sparky, super);
		Assert.Equal(chosen.center.position, action.transform.position);
		// At 0.04 before the delay the target still has 10 hp. At 0.02 past it, the target has
		// been hit and deactivated, and the other enemy still has 10.
		Engine.Run(hitDelay - 0.04f);
		Assert.Equal(10, chosen.combatData.hp);
		Engine.Run(0.06f);
		Assert.False(chosen.gameObject.activeSelf);
		Assert.Equal(10, other.combatData.hp);
		Engine.Run(despawnDelay);
		Assert.False(action.gameObject.activeSelf);

		// A second cast is despawned halfway through its delay. After a full further delay the
		// remaining enemy still has 10 hp, so a despawned super lands no pending hit.
		action = Cast<CharacterAction>(sparky, super);
		Engine.Run(hitDelay / 2f);
		action.Despawn();
		Engine.Run(hitDelay);
		Assert.Equal(10, other.combatData.hp);
	}

	[Fact]
	public void ARocketHitsItsTargetOnceThenGoesBackToItsPool()
	{
		SpawnManager spawn = StartBattle();
		CombatCharacter chosen = spawn.enemyList[1];
		// 10000 hp keeps the target alive so the exact damage can be read.
		chosen.InitializeStats(null, 10000);
		Engine.Send(chosen.gameObject, "OnMouseUpAsButton");
		WarPod buddy = BattleTeamManager.Instance.warPods[0];
		int health = chosen.combatData.hp;
		Rocket rocket = Cast<Rocket>(buddy, "Rocket");
		Engine.Run(3f);
		// Exactly one hit of floor(superValue) lands. For example, superValue 12.5 takes 12.
		Assert.Equal(health - Mathf.FloorToInt(buddy.combatData.superValue), chosen.combatData.hp);
		Assert.False(rocket.gameObject.activeSelf);
		// The next Rocket spawned is this same transform, so it went back to the pool.
		Assert.Equal(rocket.transform, PoolManager.Pools["Attacks"].Spawn("Rocket", Vector3.zero, Quaternion.identity));
	}

	[Fact]
	public void ARocketSwarmFiresHomingRocketsThatHitAndStopsWhenTheEnemiesAreCleared()
	{
		SpawnManager spawn = StartBattle();
		// Every enemy gets 10000 hp so none dies and the damage can be summed.
		foreach (CombatCharacter enemy in spawn.enemyList)
			enemy.InitializeStats(null, 10000);
		WarPod buddy = BattleTeamManager.Instance.warPods[0];
		RocketSwarm swarm = Cast<RocketSwarm>(buddy, "RocketSwarm");
		Transform attacks = PoolManager.Pools["Attacks"].transform;
		Engine.Run(0.35f);
		// By 0.35, four rockets exist among the pool's children.
		Assert.Equal(4, Rockets(attacks).Length);
		Engine.Run(3f);
		// 200000 is 20 enemies at 10000 each. Ten rockets each take floor(superValue), so
		// superValue 12.5 lowers the sum by 120.
		Assert.Equal(200000 - 10 * Mathf.FloorToInt(buddy.combatData.superValue), Health(spawn.enemyList).Sum());
		Assert.False(swarm.gameObject.activeSelf);

		swarm = Cast<RocketSwarm>(buddy, "RocketSwarm");
		Engine.Run(0.25f);
		// Clearing the enemies partway through ends the swarm at once.
		spawn.DestroyAllEnemies();
		Assert.False(swarm.gameObject.activeSelf);
		Engine.Run(0.5f);
		Assert.DoesNotContain(Rockets(attacks), r => r.gameObject.activeSelf);
		// The first swarm left ten rockets, so fewer than twenty means the second stopped before
		// firing all ten.
		Assert.True(Rockets(attacks).Length < 10 + 10);
	}

	/// <summary>
	/// Rocket components among the direct children of the Attacks pool, whether active or not.
	/// </summary>
	static Rocket[] Rockets(Transform attacks)
	{
		return Enumerable.Range(0, attacks.childCount).Select(i => attacks.GetChild(i).GetComponent<Rocket>()).Where(r => r != null).ToArray();
	}
}
