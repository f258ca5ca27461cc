/*
 * A super effect that strikes the targeted character. It moves to the target's center and plays
 * "Effect", applies the hit 2.1667 seconds later, and despawns 1.5 seconds after that.
 */
using System.Collections;
using UnityEngine;

public class Panic : SuperAction
{
	[Header("Effects")]
	public Animator anim;

	#region Initialization
	public override void InitializeAction(CombatCharacter data, int? overrideTargetIndex = 0, ActionTarget? targetOverride = ActionTarget.DEFAULT, bool? isSureHit = false)
	{
		base.InitializeAction(data, overrideTargetIndex, targetOverride, isSureHit);
		rawDamage = combatData.superValue;
		StartCoroutine(EffectRoutine());
	}
	#endregion

	#region Effect
	IEnumerator EffectRoutine()
	{
		OverrideTargetUsingTargeter();

		transform.position = combatTarget[targetIndex].center.position;

		anim.Play("Effect");

		yield return new WaitForSeconds(2.1667f);

		ApplyHit(combatTarget[targetIndex].transform, Vector3.zero, hitSound);

		Invoke("Despawn", 1.5f);
	}
	#endregion

	#region Disable
	/// <summary>
	/// Stopping the coroutine when the object is disabled keeps a late hit from landing after the
	/// effect is gone.
	/// </summary>
	void OnDisable()
	{
		StopAllCoroutines();
	}
	#endregion
}
