using System;

public enum Operation
{
	Addition,
	Subtract,
	Overwrite
}

[Serializable]
public class PlayerData
{
	public int progress;
	public int stamina = GameSettings.maxStamina;
	public long lastStaminaEvent;
	public int specialStamina;
	public long lastSpecialStaminaEvent;
	public int crystal;
}

/// <summary>
/// The player's progress, stamina, event stamina, crystals and the times of the last stamina gains.
/// A new player starts at progress 0 with full stamina.
/// </summary>
public class PlayerDataManager : CloudDataManager<PlayerDataManager, PlayerData>
{
	#region Loading

	public void LoadPlayerData()
	{
		LoadFromCloud();
	}

	#endregion

	#region Progress and crystals

	public int GetPlayerProgress()
	{
		return data.progress;
	}

	public int GetPlayerCrystal()
	{
		return data.crystal;
	}

	/// <summary>
	/// Adds amount, which may be negative. The flag's meaning is not visible from its one caller,
	/// which passes false; it is not read.
	/// </summary>
	public void SavePlayerCrystal(int amount, bool flag)
	{
		PlayerData d = data;
		d.crystal += amount;
		Save(d);
	}

	#endregion

	#region Stamina

	public int GetPlayerStamina()
	{
		return data.stamina;
	}

	/// <summary>
	/// Every player has the game's maximum; nothing in this part raises it.
	/// </summary>
	public int GetPlayerMaxStamina()
	{
		return GameSettings.maxStamina;
	}

	public void SaveStamina(int amount, Operation operation)
	{
		PlayerData d = data;
		d.stamina = Apply(d.stamina, amount, operation);
		Save(d);
	}

	public DateTime GetLastStaminaEvent()
	{
		return new DateTime(data.lastStaminaEvent);
	}

	public void SaveStaminaEvent(DateTime time)
	{
		PlayerData d = data;
		d.lastStaminaEvent = time.Ticks;
		Save(d);
	}

	public int GetPlayerSpecialStamina()
	{
		return data.specialStamina;
	}

	public void SaveSpecialStamina(int amount, Operation operation)
	{
		PlayerData d = data;
		d.specialStamina = Apply(d.specialStamina, amount, operation);
		Save(d);
	}

	public DateTime GetLastSpecialStaminaEvent()
	{
		return new DateTime(data.lastSpecialStaminaEvent);
	}

	public void SaveSpecialStaminaEvent(DateTime time)
	{
		PlayerData d = data;
		d.lastSpecialStaminaEvent = time.Ticks;
		Save(d);
	}

	static int Apply(int value, int amount, Operation operation)
	{
		switch (operation)
		{
			case Operation.Addition:
				return value + amount;
			case Operation.Subtract:
				return value - amount;
			default:
				return amount;
		}
	}

	#endregion
}
