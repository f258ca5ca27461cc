/*
 * A launcher super. It sits at the caster's center and spawns ten projectiles from the "Attacks"
 * pool, 0.1 seconds apart, each initialized with the caster as its character. After the last one
 * it despawns.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PathologicalGames;

public class RocketSwarm : SuperAction
{
	public Transform projectile;

	#region Subscribe
	/// <summary>
	/// The subscription follows the enable state, so a despawned swarm drops its handler. Clearing
	/// all enemies stops the launch loop and despawns the swarm early.
	/// </summary>
	void OnEnable()
	{
		PlayerActionTracker.OnPlayerAction += PlayerActionHandler;
	}

	void OnDisable()
	{
		PlayerActionTracker.OnPlayerAction -= PlayerActionHandler;
	}

	void PlayerActionHandler(PlayerAction action, params string[] param)
	{
		switch (action)
		{
			case PlayerAction.OnAllEnemiesCleared:
				StopAllCoroutines();
				Despawn();
				break;
			default:
				break;
		}
	}

	#endregion

	#region Initialization

	public override void InitializeAction(CombatCharacter data, int? overrideTargetIndex = 0, ActionTarget? targetOverride = ActionTarget.DEFAULT, bool? isSureHit = false)
	{
		base.InitializeAction(data, overrideTargetIndex, targetOverride, false);

		transform.position = data.center.position;

		StartCoroutine(nameof(SuperRoutine));
	}

	IEnumerator SuperRoutine()
	{
		int attackCount = 10;

		for (int i = 0; i < attackCount; i++)
		{
			Transform p = PoolManager.Pools["Attacks"].Spawn(projectile, transform.position, transform.rotation);
			p.GetComponent<CharacterAction>().InitializeAction(characterRef, 0, ActionTarget.DEFAULT, false);
			yield return new WaitForSeconds(0.1f);
		}

		Despawn();
	}
	#endregion
}
