/*
 * Regenerates two stamina pools over time, normal and special-event, and spends from them. When a
 * spend falls short, it offers a refill paid in crystals. One coroutine waits a second, reads the
 * last-gain timestamps from PlayerDataManager, then ticks once per wait. Each tick counts down to
 * the next gain on the resources renderer, grants whole elapsed intervals capped at the maximum,
 * and saves a new timestamp that keeps the leftover part of an interval. UseStamina picks a pool
 * from its flag and remembers it in a field, so the prompt callback later refills the same pool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Google2u;

using UnityEngine;

public class StaminaManager : MonoBehaviour 
{
	static StaminaManager _instance;
	public static StaminaManager Instance { get {return _instance;} } 
	public PlayerResourcesRenderer playerResourcesRenderer;
    /// <summary>
    /// Written by each UseStamina call and read by StaminaPromptCallback, so a refill goes to the
    /// pool of the latest spend attempt.
    /// </summary>
    bool isEvent;

	/// <summary>
	/// Time of the last normal gain or full-pool spend; regeneration is measured from here.
	/// </summary>
	[HideInInspector] DateTime lastEvent = new DateTime();
	[HideInInspector] public DateTime lastSpecialEvent = new DateTime();

	/// <summary>
	/// Recomputed on every tick while the pool is below maximum.
	/// </summary>
	public TimeSpan elapsedTime = new TimeSpan();
	public TimeSpan specialElapsedTime = new TimeSpan();
	WaitForSeconds delay = new WaitForSeconds(1);
    /// <summary>
    /// Chosen in UseStamina and reused as the icon of the refill-success prompt.
    /// </summary>
    string batterySpriteName = string.Empty;

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }

        if (_instance != this)
        {
            Destroy(gameObject);
        }
        StartStaminaTimer();
    }

    public void StartStaminaTimer()
    {
        // Stopping all coroutines first keeps a restart from leaving two tick loops running; it
        // also stops any other coroutine on this component.
        StopAllCoroutines();
        StartCoroutine(StaminaTimerRoutine());
    }

    IEnumerator StaminaTimerRoutine()
    {
        // The timestamps are read only once, after one wait. Later ticks use the fields, which the
        // update methods and UseStamina keep current.
        yield return delay;
        lastEvent = PlayerDataManager.Instance.GetLastStaminaEvent();

        lastSpecialEvent = PlayerDataManager.Instance.GetLastSpecialStaminaEvent();
        
        while (true)
        {
            UpdateStamina();
            UpdateSpecialStamina();
            yield return delay;
        }
    }

    void UpdateStamina()
    {
        // At or above maximum the countdown is hidden and lastEvent is left alone; UseStamina
        // resets it when a spend starts from a full pool.
        if(PlayerDataManager.Instance.GetPlayerStamina() >= PlayerDataManager.Instance.GetPlayerMaxStamina())
        {
            playerResourcesRenderer.SetStaminaTimer(false);
            RefreshRender();
            return;
        }

        elapsedTime = UnbiasedTime.Instance.Now() - lastEvent;
        // Countdown is the interval minus elapsed time: with a 300 s interval and 70 s elapsed,
        // 230 s shows as "03:50". Only the Minutes and Seconds parts are shown, so whole hours are
        // dropped from the label.
        TimeSpan timer = TimeSpan.FromSeconds(GameSettings.secondsPerStaminaGain - elapsedTime.TotalSeconds);
        playerResourcesRenderer.UpdateStaminaTimerLabel(string.Format("{0}:{1}", timer.Minutes.ToString("00"), timer.Seconds.ToString("00")));
        playerResourcesRenderer.SetStaminaTimer(true);
        if (elapsedTime.TotalSeconds > GameSettings.secondsPerStaminaGain)
        {
            if (PlayerDataManager.Instance.GetPlayerStamina() < PlayerDataManager.Instance.GetPlayerMaxStamina())
            {
                double leftOver = 0;
                // Gains count whole intervals since lastEvent: a 300 s interval with 700 s elapsed
                // gives 2, with leftOver 100.
                int amount = CalculateStaminaGainsFromDateTime(lastEvent, GameSettings.secondsPerStaminaGain, out leftOver);
                // A gain that would pass the maximum overwrites the pool with the maximum instead
                // of adding.
                if((amount + PlayerDataManager.Instance.GetPlayerStamina()) > PlayerDataManager.Instance.GetPlayerMaxStamina())
                {
                    PlayerDataManager.Instance.SaveStamina(PlayerDataManager.Instance.GetPlayerMaxStamina(), Operation.Overwrite);
                }
                else
                {
                    PlayerDataManager.Instance.SaveStamina(amount, Operation.Addition);
                }
				// The redraw is delayed by 0.3 s rather than done at once.
				Invoke("RefreshRender", 0.3f);
                DateTime newLastEvent = UnbiasedTime.Instance.Now();
                // Below maximum, the new timestamp is moved back by leftOver so the partial
                // interval carries over; in the example, the next gain comes 200 s later. At
                // maximum, the timestamp is simply now.
                if (PlayerDataManager.Instance.GetPlayerStamina() < PlayerDataManager.Instance.GetPlayerMaxStamina())
                {
                    newLastEvent = newLastEvent.Subtract(TimeSpan.FromSeconds(leftOver));
                }
                lastEvent = newLastEvent;
                PlayerDataManager.Instance.SaveStaminaEvent(newLastEvent);
            }
        }
    }

    /// <summary>
    /// Returns the number of whole intervals elapsed since eventTime and puts the remainder in
    /// seconds into leftOver. The test is strict, so exactly one interval (e.g. 300 s of 300)
    /// returns 0 with leftOver 0.
    /// </summary>
    public int CalculateStaminaGainsFromDateTime(DateTime eventTime, double secondsPerStaminaGain, out double leftOver)
    {
		TimeSpan elapsedTime = UnbiasedTime.Instance.Now() - eventTime;
		leftOver = 0;
        if (elapsedTime.TotalSeconds > secondsPerStaminaGain)
        {
            double rawGain = elapsedTime.TotalSeconds / secondsPerStaminaGain;
            // The ratio is cast to float before flooring.
            int roundedGain = Mathf.FloorToInt((float)rawGain);
            leftOver = elapsedTime.TotalSeconds - (secondsPerStaminaGain * roundedGain);

            return roundedGain;
        }
        else
        {
            return 0;
        }
    }

	void RefreshRender()
	{
		playerResourcesRenderer.UpdateResourceRenderer();
	}

    void UpdateSpecialStamina()
    {
        // The special pool only ticks while the special event is not Inactive; the same rules as
        // the normal pool apply, using the event's interval and maximum.
        if(SpecialEventManager.Instance.state == SpecialEventStatus.Inactive)
        {
            return;
        }
        if (PlayerDataManager.Instance.GetPlayerSpecialStamina() >= SpecialEventManager.Instance.eventData.maxSpecialStamina)
        {
            playerResourcesRenderer.SetSpecialStaminaTimer(false);
            RefreshRender();
            return;
        }

        // Measured from lastSpecialEvent, which is kept separately from the normal pool's
        // timestamp.
        specialElapsedTime = UnbiasedTime.Instance.Now() - lastSpecialEvent;
        TimeSpan timer = TimeSpan.FromSeconds(SpecialEventManager.Instance.eventData.secondsPerSpecialStaminaGain - specialElapsedTime.TotalSeconds);
        playerResourcesRenderer.UpdateSpecialStaminaTimerLabel(string.Format("{0}:{1}", timer.Minutes.ToString("00"), timer.Seconds.ToString("00")));
        playerResourcesRenderer.SetSpecialStaminaTimer(true);

        if (specialElapsedTime.TotalSeconds > SpecialEventManager.Instance.eventData.secondsPerSpecialStaminaGain)
        {
            double leftOver = 0;
            int amount = CalculateStaminaGainsFromDateTime(lastSpecialEvent, SpecialEventManager.Instance.eventData.secondsPerSpecialStaminaGain, out leftOver);
            if((amount + PlayerDataManager.Instance.GetPlayerSpecialStamina()) > SpecialEventManager.Instance.eventData.maxSpecialStamina)
            {
                PlayerDataManager.Instance.SaveSpecialStamina(SpecialEventManager.Instance.eventData.maxSpecialStamina, Operation.Overwrite);
            }
            else
            {
                PlayerDataManager.Instance.SaveSpecialStamina(amount, Operation.Addition);
            }
            
            Invoke("RefreshRender", 0.3f);
            DateTime newLastEvent = UnbiasedTime.Instance.Now();
            // As with the normal pool, the remainder carries over only while the pool is still
            // below its maximum.
            if (PlayerDataManager.Instance.GetPlayerSpecialStamina() < SpecialEventManager.Instance.eventData.maxSpecialStamina)
            {
                newLastEvent = newLastEvent.Subtract(TimeSpan.FromSeconds(leftOver));
            }
            lastSpecialEvent = newLastEvent;
            PlayerDataManager.Instance.SaveSpecialStaminaEvent(newLastEvent);
        }
    }

	/// <summary>
	/// Deducts cost and returns true when the chosen pool holds enough. Otherwise it plays an error
	/// sound, shows a refill prompt with the crystal cost, and returns false without deducting
	/// anything.
	/// </summary>
	public bool UseStamina(int cost, bool? _isEvent = false)
	{
        isEvent = (bool)_isEvent;
        int stamina = 0;
        int refillCost = 0;
        if(isEvent == false)
        {
            stamina = PlayerDataManager.Instance.GetPlayerStamina();
            batterySpriteName = "Battery";
            refillCost = GameSettings.staminaRefillCrystalCost;
        }
        else
        {
            stamina = PlayerDataManager.Instance.GetPlayerSpecialStamina();
            batterySpriteName = "SpecialBattery";
            refillCost = SpecialEventManager.Instance.eventData.staminaRefillCrystalCost;
        }
		// The test is strict, so a cost equal to the current stamina is allowed and leaves zero.
		if(cost > stamina)
		{
			AudioManager.Instance.Play("event:/UI/Error", 0);
            // The prompt text is a format string that takes refillCost as {0}; literal "\n"
            // sequences from the table become real line breaks.
            string msg = string.Format(PromptsDB.Instance.GetRow(PromptsDB.rowIds.NoStamina).GetStringDataByIndex(GameManager.language), refillCost);
            msg = msg.Replace("\\n", Environment.NewLine);
            GenericPromptData data = new GenericPromptData(PromptsDB.Instance.GetRow(PromptsDB.rowIds.UhOh).GetStringDataByIndex(GameManager.language),
                                                           msg, refillCost.ToString(), batterySpriteName,
                                                           PopUpColor.TEAL, ButtonOption.DOUBLE, StaminaPromptCallback);
            // StaminaPromptCallback runs with the player's choice, using the isEvent and sprite
            // name stored above.
            GenericPromptManager.Instance.ShowGenericPromptMenu(data);
			return false;
		}
        // A spend from a full pool starts the time to the next gain from now.
        if(isEvent == false)
        {
            if(stamina >= PlayerDataManager.Instance.GetPlayerMaxStamina())
            {
                lastEvent = UnbiasedTime.Instance.Now();
                PlayerDataManager.Instance.SaveStaminaEvent(lastEvent);
            }
            PlayerDataManager.Instance.SaveStamina(cost, Operation.Subtract);
        }
        else
        {
            if(stamina >= SpecialEventManager.Instance.eventData.maxSpecialStamina)
            {
                lastSpecialEvent = UnbiasedTime.Instance.Now();
                PlayerDataManager.Instance.SaveSpecialStaminaEvent(lastSpecialEvent);
            }
            PlayerDataManager.Instance.SaveSpecialStamina(cost, Operation.Subtract);
        }
        // The redraw here is immediate, unlike the delayed one after regeneration.
        RefreshRender();
		return true;
	}

    /// <summary>
    /// A true result confirms the refill. It needs crystals at least equal to the cost; it then
    /// takes the crystals and overwrites the pool with its maximum. With too few crystals it shows
    /// a no-crystal prompt instead. A false result hides the prompt without its callback.
    /// </summary>
    void StaminaPromptCallback(bool result)
    {
        if(result)
        {
            int refillCost = 0;
            if(isEvent == false)
            {
                refillCost = GameSettings.staminaRefillCrystalCost;
            }
            else
            {
                refillCost = SpecialEventManager.Instance.eventData.staminaRefillCrystalCost;
            }
            if(PlayerDataManager.Instance.GetPlayerCrystal() >= refillCost)
            {
                AudioManager.Instance.Play("event:/Stingers/RecoverStamina", 0);
                // The negative amount removes the refill cost from the player's crystals.
                PlayerDataManager.Instance.SavePlayerCrystal(-refillCost, false);
                if(isEvent == false)
                {
                    // The timestamp is not changed here; with the pool full, UpdateStamina hides
                    // the timer until the next spend resets it.
                    PlayerDataManager.Instance.SaveStamina(PlayerDataManager.Instance.GetPlayerMaxStamina(), Operation.Overwrite);
                }
                else
                {
                    PlayerDataManager.Instance.SaveSpecialStamina(SpecialEventManager.Instance.eventData.maxSpecialStamina, Operation.Overwrite);
                }
                RefreshRender();
                GenericPromptData data = new GenericPromptData(PromptsDB.Instance.GetRow(PromptsDB.rowIds.Awesome).GetStringDataByIndex(GameManager.language),
                                                               PromptsDB.Instance.GetRow(PromptsDB.rowIds.StaminaRefilled).GetStringDataByIndex(GameManager.language),
                                                               null, batterySpriteName, PopUpColor.TEAL, ButtonOption.SINGLE, null );
                GenericPromptManager.Instance.ShowGenericPromptMenu(data);
            }
            else
            {
                AudioManager.Instance.Play("event:/UI/Error", 0);
                GenericPromptData data = new GenericPromptData(PromptsDB.Instance.GetRow(PromptsDB.rowIds.UhOh).GetStringDataByIndex(GameManager.language),
                                                               PromptsDB.Instance.GetRow(PromptsDB.rowIds.NoCrystal).GetStringDataByIndex(GameManager.language), null,
                                                               "HexCrystal", PopUpColor.TEAL, ButtonOption.SINGLE, null);
                GenericPromptManager.Instance.ShowGenericPromptMenu(data);
            }
        }
        else
        {
            GenericPromptManager.Instance.HideGenericPromptMenuWithoutCallback();
        }
    }
}
