/*
 * A homing rocket. It picks a random target and starts at a random heading. Each frame it turns
 * toward the target, with a turn rate that grows by 6 per second, flies forward along its up axis
 * and raycasts ahead. Only a ray hit on the locked target counts.
 */
using System;
using UnityEngine;

public class Rocket : CharacterAction
{
	public LayerMask collisionMask;
	public float speed = 5f;
	public float rotSpeed = 5f;
	#region Data
	Vector3 direction;
	float initRotSpeed;
	float angle;
	#endregion

	#region Enable

	/// <summary>
	/// Update raises rotSpeed during flight, so the inspector value is cached on the first enable
	/// and restored on every later one. Without this, a reused rocket would start with the previous
	/// flight's faster turn.
	/// </summary>
	void OnEnable()
	{
		if (initRotSpeed == 0f)
		{
			initRotSpeed = rotSpeed;
		}

		rotSpeed = initRotSpeed;
	}

	#endregion


	#region Initialization
	public override void InitializeAction(CombatCharacter data, int? overrideTargetIndex = 0, ActionTarget? targetOverride = ActionTarget.DEFAULT, bool? isSureHit = false)
	{
		base.InitializeAction(data, overrideTargetIndex, targetOverride, false);
		rawDamage = combatData.superValue;
		bonusMultiplier = 1f;

		targetIndex = UnityEngine.Random.Range(0, combatTarget.Count);

		ChangeOrientation();

		OverrideTargetUsingTargeter();
	}

	private void ChangeOrientation()
	{
		transform.rotation = Quaternion.Euler(0, 0, UnityEngine.Random.Range(0f, 360f));
	}
	#endregion

	#region Update
	public override void Update()
	{
		base.Update();
		rotSpeed += Time.deltaTime * 6f;

		// The rocket despawns once it hits, or if the list is empty or the locked target is gone or
		// inactive.
		if (combatTarget.Count > 0)
		{
			if (combatTarget[targetIndex] != null)
			{
				if (combatTarget[targetIndex].gameObject.activeSelf)
				{
					direction = combatTarget[targetIndex].center.position - transform.position;
					direction.Normalize();
					// Atan2 measures from the +x axis while the rocket flies along transform.up,
					// hence the -90. For example, a target straight to the right gives 0 - 90 =
					// -90 degrees.
					angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg - 90;
					transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(0, 0, angle), Time.deltaTime * rotSpeed);

					transform.Translate(Vector3.up * Time.deltaTime * speed);

					// The ray reaches one physics step of travel plus 0.2 units ahead, so a hit
					// registers just before the rocket reaches the target.
					RaycastHit2D hit = Physics2D.Raycast(transform.position, transform.up, Time.fixedDeltaTime * speed + 0.2f, collisionMask);
					if (hit.collider != null)
					{
						if (hit.transform == combatTarget[targetIndex].transform)
						{
							if (hit.transform.CompareTag("Block") && CompareTag("Player")
								|| hit.transform.CompareTag("Enemy") && CompareTag("Player")
								|| hit.transform.CompareTag("Player") && CompareTag("Enemy"))
							{
								ApplyHit(hit.transform, hit.point, hitSound);
								Despawn();
							}
						}
					}
				}
				else
				{
					Despawn();
				}
			}
			else
			{
				Despawn();
			}
		}
		else
		{
			Despawn();
		}
	}
	#endregion
}
