/*
 * A timed super effect. It sits on the targeted character's center and plays "Effect", hits after
 * 1.2 seconds and despawns 1.5 seconds later, and it passes the given isSureHit on to the base.
 */
using System.Collections;
using UnityEngine;

public class StasisField : SuperAction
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

		yield return new WaitForSeconds(1.2f);

		ApplyHit(combatTarget[targetIndex].transform, Vector3.zero, hitSound);

		Invoke("Despawn", 1.5f);
	}
	#endregion

	#region Disable
	/// <summary>
	/// Stops the pending hit if the object is disabled before the hit lands.
	/// </summary>
	void OnDisable()
	{
		StopAllCoroutines();
	}
	#endregion
}
