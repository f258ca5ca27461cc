/*
 * Each announcement picks its text from a CombatDB row by the GameManager.language index, writes
 * it to the label, plays the Announce state and logs it; the first awakened copy is Instance,
 * later ones are destroyed.
 */
using Google2u;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The banner between waves: the next wave's number, or the boss battle.
/// </summary>
public class WaveAnnouncerManager : MonoBehaviour
{
	static WaveAnnouncerManager _instance;
	public static WaveAnnouncerManager Instance { get { return _instance; } }

	public Text announcementLabel;
	public Animator anim;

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
	}

	public void ShowBossAnnouncement()
	{
		Announce(CombatDB.Instance.GetRow(CombatDB.rowIds.BossBattle).GetStringDataByIndex(GameManager.language));
	}

	public void ShowNextWaveAnnouncement(int currentWave, int finalWave)
	{
		// With currentWave 3 and finalWave 10, the label shows the Wave row's text, a space, then
		// "3/10".
		Announce(string.Format("{0} {1}/{2}", CombatDB.Instance.GetRow(CombatDB.rowIds.Wave).GetStringDataByIndex(GameManager.language), currentWave, finalWave));
	}

	void Announce(string text)
	{
		announcementLabel.text = text;
		anim.Play("Announce");
		Debug.Log("Announcing " + text);
	}
}
