using System.Collections;
using UnityEngine;

/// <summary>
/// A timed super effect. It moves to the targeted character's center and plays "Effect", hits after
/// 1.5 seconds and despawns 0.2 seconds later. It always passes isSureHit to the base as false.
/// </summary>
public class Scanner : SuperAction
{
	[Header("Effects")]
	public Animator anim;

	#region Initialization
	public override void InitializeAction(CombatCharacter data, int? overrideTargetIndex = 0, ActionTarget? targetOverride = ActionTarget.DEFAULT, bool? isSureHit = false)
	{
		base.InitializeAction(data, overrideTargetIndex, targetOverride, false);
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

		yield return new WaitForSeconds(1.5f);

		ApplyHit(combatTarget[targetIndex].transform, Vector3.zero, hitSound);

		Invoke("Despawn", 0.2f);
	}
	#endregion

	#region Disable
	/// <summary>
	/// Disabling stops the coroutine, so no hit lands after the effect is gone.
	/// </summary>
	void OnDisable()
	{
		StopAllCoroutines();
	}
	#endregion
}
