using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The team's shared health, which every pod's damage and healing goes to.
/// </summary>
public class HealthMeterManager : MonoBehaviour
{
	static HealthMeterManager _instance;
	public static HealthMeterManager Instance { get { return _instance; } }

	public int maxHealth = 100;
	public int currentHealth;
	public Text healthLabel;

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
		currentHealth = maxHealth;
	}

	/// <summary>
	/// A negative delta is damage; the health stays between 0 and its maximum.
	/// </summary>
	public void UpdateHealth(int delta)
	{
		currentHealth = Mathf.Clamp(currentHealth + delta, 0, maxHealth);
		healthLabel.text = currentHealth.ToString();
	}
}
