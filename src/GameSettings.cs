/// <summary>
/// The game's constants. Where no caller fixes a value the plainest one is taken; the stamina
/// interval is the 300 seconds of StaminaManager's example.
/// </summary>
public static class GameSettings
{
	public static int allowEventAtProgress = 5;
	public static string versionCode = "1.0.0";
	public static float energyGainPerDamage = 5f;
	public static int secondsPerStaminaGain = 300;
	public static int maxStamina = 30;
	public static int staminaRefillCrystalCost = 20;
}
