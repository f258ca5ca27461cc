/*
 * A player-side combat character whose health and super energy go to shared managers. It gains
 * energy each time it is hit, and tapping it during play opens its hero card.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using PathologicalGames;

public class WarPod : CombatCharacter
{
	private HeroCard heroCard;

	#region Initialization

	/// <summary>
	/// Combat runs on a clone, so characterData stays unchanged. Energy starts at 0, and _level is
	/// not used.
	/// </summary>
	public override void InitializeStats(Character _characterData, int _level)
	{
		characterData = _characterData;
		combatData = characterData.CloneCharacter();
		combatData.energy = 0f;
	}

	public void SetHeroCard(HeroCard h)
	{
		heroCard = h;
	}

	#endregion

	#region Attack

	public override void Attack()
	{
		base.Attack();
	}

	public override void SuperAttack()
	{
		// These calls run before base.SuperAttack, so the cascade skip and the last active pod are
		// both set before the super starts.
		SpawnManager.Instance.SkipCascadeTurn();

		CombatManager.Instance.SetLastActiveWarPod(this);

		base.SuperAttack();
	}

	#endregion

	#region Receive Damage

	public override void UpdateHealthRenderer(int damageDelta)
	{
		// A negative delta is damage, and an active shield shrinks it through CalculateShieldBlock
		// before the meter updates.
		if (damageDelta < 0 && HasStatusEffect(StatusEffect.SHIELD))
		{
			damageDelta = CalculateShieldBlock(damageDelta);
		}

		HealthMeterManager.Instance.UpdateHealth(damageDelta);
	}

	public override void UpdateSuperRenderer(float energyAmount)
	{
		CharacterSuperManager.Instance.UpdateSuperRenderer(energyAmount, this);
	}

	public override void TakeHit(HitData hitData)
	{
		base.TakeHit(hitData);

		AddEnergy(GameSettings.energyGainPerDamage);
	}

	public override void Destroy()
	{
		Transform e = PoolManager.Pools["Effects"].Spawn("Explosion", root.position, Quaternion.identity);
		e.GetComponent<Explosion>().SetupExplosion(deathExplosionSize);
		ScreenFlashManager.Instance.FlashRed();

		// Hiding root instead of destroying it lets Revive reactivate it later.
		root.gameObject.SetActive(false);
	}

	public override void Revive()
	{
		root.gameObject.SetActive(true);
		flasher.Flash();
	}
	#endregion

	#region Pick Cards

	void OnMouseUpAsButton()
	{
		// Taps count only in the "Game" scene, when the player controller is ready and no dialog
		// is open. heroCard must be set first through SetHeroCard.
		if (SceneManager.GetActiveScene().name == "Game"
			&& PlayerController.Instance.isActiveAndReady
			&& DialogMenu.Instance.dialogState == DialogState.Inactive)
		{
			AudioManager.Instance.Play("event:/UI/Confirm");
			heroCard.ExamineCard();
		}
	}
	#endregion
}
