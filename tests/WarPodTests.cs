/*
 * Tests the player's war pods in a started battle: the energy meter, hits on the shared team
 * health and shields, death and revival, and tapping a pod to open its hero card. Pods are read
 * from BattleTeamManager by slot. Results are checked on HealthMeterManager,
 * CharacterSuperManager's meters, CombatManager and the effect objects the pods spawn.
 */
using PathologicalGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The player's war pods in battle.</summary>
public class WarPodTests : BattleTest
{
	static HitData Hit(int value)
	{
		return new HitData { hitValue = value };
	}

	[Fact]
	public void APodStartsItsBattleWithAnEmptyMeterAndItsSuperSkipsTheNextCascade()
	{
		CharacterData heroes = new CharacterData();
		heroes.heroes[0].energy = 80f;
		// Saved energy of 80 is written before the battle to show that the battle meter still
		// starts at 0.
		PlayerPrefs.SetString(nameof(CharacterData), JsonUtility.ToJson(heroes));
		SpawnManager spawn = StartBattle();
		WarPod buddy = BattleTeamManager.Instance.warPods[0];
		Assert.Equal(0f, buddy.combatData.energy);
		Assert.Equal(80f, buddy.characterData.energy);
		Assert.Equal("Buddy", buddy.combatData.name);

		CombatObject block = spawn.GetBlockList()[0].GetComponent<CombatObject>();
		CellCoordinates cell = block.coordinates;
		// The super marks this pod as last active. After the turn ends and 2 passes, the block has
		// not moved, so no cascade ran.
		buddy.SuperAttack();
		Assert.Same(buddy, CombatManager.Instance.lastActiveWarPod);
		CombatManager.Instance.EndTurn();
		Engine.Run(2f);
		Assert.Equal(cell, block.coordinates);
	}

	[Fact]
	public void HitsGoToTheSharedHealthThroughAnyShieldAndEachChargesTheMeter()
	{
		StartBattle();
		WarPod chloe = BattleTeamManager.Instance.warPods[1];
		chloe.TakeHit(Hit(7));
		Assert.Equal(93, HealthMeterManager.Instance.currentHealth);
		Assert.Equal("93", HealthMeterManager.Instance.healthLabel.text);
		Assert.Equal(35, chloe.combatData.hp);

		// A shield of 3 absorbs 3 of the next 7, so 4 reaches the shared health, taking it from 93
		// to 89, and the hit uses up the shield.
		chloe.statusEffects[StatusEffect.SHIELD] = 3;
		chloe.TakeHit(Hit(7));
		Assert.Equal(89, HealthMeterManager.Instance.currentHealth);
		Assert.False(chloe.HasStatusEffect(StatusEffect.SHIELD));
		// A zero hit lowers nothing, yet after three hits energy is three times
		// energyGainPerDamage and the meter shows 15%.
		chloe.TakeHit(Hit(0));
		Assert.Equal(89, HealthMeterManager.Instance.currentHealth);
		Assert.Equal(3 * GameSettings.energyGainPerDamage, chloe.combatData.energy);
		Assert.Equal("15%", CharacterSuperManager.Instance.superMeters[1].text);
	}

	[Fact]
	public void APodIsHiddenWhenDestroyedAndShownWhenRevived()
	{
		StartBattle();
		WarPod sparky = BattleTeamManager.Instance.warPods[2];
		sparky.Destroy();
		Assert.False(sparky.root.gameObject.activeSelf);
		// Two pods remain active, the red flash plays and the explosion takes the pod's death
		// size.
		Assert.Equal(2, BattleTeamManager.Instance.GetActivePods().Count);
		Assert.Contains("FlashRed", ScreenFlashManager.Instance.anim.played);
		Explosion explosion = Object.FindObjectOfType<Explosion>();
		Assert.Equal(sparky.deathExplosionSize, explosion.size);
		Engine.Run(1.1f);
		Assert.False(explosion.gameObject.activeSelf);

		sparky.Revive();
		Assert.True(sparky.root.gameObject.activeSelf);
		// Revive turns the flash on, and it clears within 0.2.
		Assert.True(sparky.flasher.flash.activeSelf);
		Engine.Run(0.2f);
		Assert.False(sparky.flasher.flash.activeSelf);
	}

	[Fact]
	public void TappingAPodExaminesItsHeroCardOnlyWhenThePlayerMayActAndNoDialogShows()
	{
		StartBattle();
		WarPod buddy = BattleTeamManager.Instance.warPods[0];
		HeroCard card = BattleTeamManager.Instance.heroCards[0];
		Assert.Equal("Buddy", card.nameLabel.text);
		// The card starts closed so each tap's result can be seen.
		card.SetCardDisplay(false);

		// A showing dialog blocks the tap, and so does a player not active and ready. Only with
		// both clear does the tap open the details.
		DialogMenu.Instance.Show();
		Engine.Send(buddy.gameObject, "OnMouseUpAsButton");
		Assert.False(card.details.activeSelf);
		DialogMenu.Instance.Hide();
		PlayerController.Instance.isActiveAndReady = false;
		Engine.Send(buddy.gameObject, "OnMouseUpAsButton");
		Assert.False(card.details.activeSelf);
		PlayerController.Instance.isActiveAndReady = true;
		Engine.Send(buddy.gameObject, "OnMouseUpAsButton");
		Assert.True(card.details.activeSelf);
	}
}
