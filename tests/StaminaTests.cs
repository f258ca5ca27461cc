/*
 * Saves PlayerData on the device, loads the Menu and lets StaminaManager's timer tick on the
 * Engine clock. Stamina and crystals are then read from PlayerDataManager, and the countdown and
 * value labels from the resources renderer. Regular and event stamina follow the same rules. Gains
 * come in whole intervals since the last stamina event, with the remainder carried over, and the
 * pool is capped at its maximum. Event stamina refills only while SpecialEventManager's state is
 * Active. Spending either takes the cost or opens a crystal refill prompt, answered through
 * GenericPromptManager.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Google2u.PromptsDB;

/// <summary>StaminaManager's refill timer and spending, for regular and event stamina, in the Menu scene.</summary>
public class StaminaTests : SceneTest
{
	static PlayerDataManager Data { get { return PlayerDataManager.Instance; } }
	static PlayerResourcesRenderer Renderer { get { return StaminaManager.Instance.playerResourcesRenderer; } }

	static long SecondsAgo(double seconds)
	{
		// Converts an age in seconds into the local-time ticks that PlayerData stores for its last
		// stamina event.
		return DateTime.Now.AddSeconds(-seconds).Ticks;
	}

	static void LoadMenu(PlayerData saved)
	{
		SaveOnDevice(saved);
		SceneManager.LoadScene("Menu");
	}

	#region Refill

	[Fact]
	public void BelowTheMaxEachSecondShowsTheCountdownAndAGainCarriesTheRemainder()
	{
		LoadMenu(new PlayerData { stamina = 10, lastStaminaEvent = SecondsAgo(74.5) });
		Engine.Run(1f);
		// 74.5 s into the interval, plus the 1 s run, leaves the countdown at 03:45, and stamina
		// stays at 10, below the max.
		Assert.Equal("03:45", Renderer.staminaTimerLabel.text);
		Assert.True(Renderer.staminaTimerLabel.gameObject.activeSelf);
		Assert.Equal(10, Data.GetPlayerStamina());

		// 750 s spans two gain intervals, so stamina goes from 10 to 12 on the restarted timer's
		// first tick. The seconds left over count toward the next gain, which gives 02:29 a second
		// later.
		SaveOnDevice(new PlayerData { stamina = 10, lastStaminaEvent = SecondsAgo(750) });
		StaminaManager.Instance.StartStaminaTimer();
		Engine.Run(1f);
		Assert.Equal(12, Data.GetPlayerStamina());
		Engine.Run(1f);
		Assert.Equal("02:29", Renderer.staminaTimerLabel.text);
		Assert.Equal("12", Renderer.staminaLabel.text);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void AGainPastTheMaxClampsToItCarriesNothingAndThenHidesTheTimer(bool isEvent)
	{
		SpecialEventData e = new SpecialEventData();
		// 2.5 intervals from one under the max would give two more gains, but the pool is clamped
		// at the max and the half interval left over is dropped.
		long ago = SecondsAgo(2.5 * (isEvent ? e.secondsPerSpecialStaminaGain : GameSettings.secondsPerStaminaGain));
		LoadMenu(isEvent ? new PlayerData { specialStamina = e.maxSpecialStamina - 1, lastSpecialStaminaEvent = ago } : new PlayerData { stamina = GameSettings.maxStamina - 1, lastStaminaEvent = ago });
		SpecialEventManager.Instance.state = SpecialEventStatus.Active;
		Engine.Run(1f);
		Assert.Equal(isEvent ? e.maxSpecialStamina : GameSettings.maxStamina, isEvent ? Data.GetPlayerSpecialStamina() : Data.GetPlayerStamina());
		DateTime last = isEvent ? Data.GetLastSpecialStaminaEvent() : Data.GetLastStaminaEvent();
		// The last stamina event is reset to within 0.5 s of now instead of keeping the leftover
		// time.
		Assert.InRange((DateTime.Now - last).TotalSeconds, 0, 0.5);
		Engine.Run(1f);
		// At the max the countdown label is hidden.
		Assert.False((isEvent ? Renderer.specialStaminaTimerLabel : Renderer.staminaTimerLabel).gameObject.activeSelf);
	}

	[Fact]
	public void EventStaminaRefillsOnlyWhileAnEventRuns()
	{
		// 1300 s would give two event gains, but none happen while the event is not active, and
		// the timer stays hidden.
		LoadMenu(new PlayerData { specialStamina = 2, lastSpecialStaminaEvent = SecondsAgo(1300) });
		Engine.Run(1f);
		Assert.Equal(2, Data.GetPlayerSpecialStamina());
		Assert.False(Renderer.specialStaminaTimerLabel.gameObject.activeSelf);

		SpecialEventManager.Instance.state = SpecialEventStatus.Active;
		Engine.Run(1f);
		// Once the event is active, the stored time yields two gains, 2 to 4, and the leftover
		// drives the 08:19 countdown.
		Assert.Equal(4, Data.GetPlayerSpecialStamina());
		Engine.Run(1f);
		Assert.Equal("08:19", Renderer.specialStaminaTimerLabel.text);
		Assert.True(Renderer.specialStaminaTimerLabel.gameObject.activeSelf);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void ASpendFromAFullPoolStaysSpentAndTheNextGainIsAWholeIntervalAway(bool isEvent)
	{
		SpecialEventData e = new SpecialEventData();
		LoadMenu(new PlayerData { specialStamina = e.maxSpecialStamina });
		SpecialEventManager.Instance.state = SpecialEventStatus.Active;
		Engine.Run(1.5f);
		// Spending 6 from a full pool succeeds. 3 s later the pool still holds max − 6, and the
		// countdown shows a whole interval less one second, so the spend brought no immediate
		// gain.
		Assert.True(StaminaManager.Instance.UseStamina(6, isEvent));
		Engine.Run(3f);
		Assert.Equal((isEvent ? e.maxSpecialStamina : GameSettings.maxStamina) - 6, isEvent ? Data.GetPlayerSpecialStamina() : Data.GetPlayerStamina());
		TimeSpan next = TimeSpan.FromSeconds((isEvent ? e.secondsPerSpecialStaminaGain : GameSettings.secondsPerStaminaGain) - 1);
		Assert.Equal(next.ToString("mm\\:ss"), (isEvent ? Renderer.specialStaminaTimerLabel : Renderer.staminaTimerLabel).text);
	}

	#endregion

	#region Spending

	[Fact]
	public void UseStaminaTakesTheCostOrOffersARefillThatFillsThePool()
	{
		LoadMenu(new PlayerData { stamina = 10, crystal = 20 });
		// 10 − 4 − 6 leaves 0, so the next spend of 1 fails and opens a refill offer priced at 20
		// crystals.
		Assert.True(StaminaManager.Instance.UseStamina(4));
		Assert.True(StaminaManager.Instance.UseStamina(6));
		Assert.Equal(0, Data.GetPlayerStamina());

		Assert.False(StaminaManager.Instance.UseStamina(1));
		Assert.Equal("Not enough ENERGY." + Environment.NewLine + "Do you want to refill for 20 Hex Crystals?", PromptMessage());
		Assert.Equal("20", GenericPromptManager.Instance.valueLabel.text);
		// Accepting spends all 20 crystals, fills the pool to GameSettings.maxStamina and shows
		// the refilled prompt, and both labels update.
		GenericPromptManager.Instance.AnswerPrompt(true);
		Assert.Equal(GameSettings.maxStamina, Data.GetPlayerStamina());
		Assert.Equal(0, Data.GetPlayerCrystal());
		Assert.Equal(Prompt(rowIds.StaminaRefilled), PromptMessage());
		Assert.Equal(GameSettings.maxStamina.ToString(), Renderer.staminaLabel.text);
		Assert.Equal("0", Renderer.crystalLabel.text);
	}

	[Fact]
	public void TheLabelsShowTheCurrentValuesAsTheMenuOpensAndAfterASpend()
	{
		LoadMenu(new PlayerData { stamina = 12, specialStamina = 3, crystal = 25, lastStaminaEvent = SecondsAgo(10) });
		// The three labels show the saved values as soon as the Menu loads, and a spend of 2
		// updates the stamina label to 10.
		Assert.Equal(new[] { "12", "3", "25" }, new[] { Renderer.staminaLabel.text, Renderer.specialStaminaLabel.text, Renderer.crystalLabel.text });
		Assert.True(StaminaManager.Instance.UseStamina(2));
		Assert.Equal("10", Renderer.staminaLabel.text);
	}

	[Theory]
	[InlineData(true, 19)]
	[InlineData(false, 100)]
	public void AcceptingWithoutEnoughCrystalsOrDecliningChargesNothing(bool accept, int crystals)
	{
		// Spending 6 of 5 fails. Accepting with 19 crystals, one short of the 20 price, shows
		// NoCrystal, and declining with 100 closes the prompt. Either way, stamina and crystals
		// are left untouched.
		LoadMenu(new PlayerData { stamina = 5, crystal = crystals });
		Assert.False(StaminaManager.Instance.UseStamina(6));
		GenericPromptManager.Instance.AnswerPrompt(accept);
		Assert.Equal(accept ? Prompt(rowIds.NoCrystal) : null, PromptMessage());
		Assert.Equal(5, Data.GetPlayerStamina());
		Assert.Equal(crystals, Data.GetPlayerCrystal());
	}

	[Fact]
	public void EventStaminaIsSpentAndRefilledWithTheEventsNumbers()
	{
		LoadMenu(new PlayerData { stamina = 3, specialStamina = 3, crystal = 10 });
		// Replacing the event data sets the event pool's max to 8 and its refill cost to 7
		// crystals.
		SpecialEventManager.Instance.eventData = new SpecialEventData { maxSpecialStamina = 8, staminaRefillCrystalCost = 7 };
		Assert.True(StaminaManager.Instance.UseStamina(3, true));
		Assert.False(StaminaManager.Instance.UseStamina(1, true));
		Assert.Equal("7", GenericPromptManager.Instance.valueLabel.text);
		// Accepting fills event stamina to 8, leaves regular stamina at 3 and charges 7 of the 10
		// crystals, leaving 3.
		GenericPromptManager.Instance.AnswerPrompt(true);
		Assert.Equal(8, Data.GetPlayerSpecialStamina());
		Assert.Equal(3, Data.GetPlayerStamina());
		Assert.Equal(3, Data.GetPlayerCrystal());
	}

	#endregion
}
