/*
 * Checks Endless battles. StartEndless saves the heroes' levels to PlayerPrefs before the
 * Preloader loads, then sets the special event's level and boss numbers and adds boss waves 4 and
 * 5 to level E1. It then runs the Game scene until the first wave is out. The tests trace enemy
 * and block levels from the pods' average and the danger level, the boss-wave interval, the rule
 * that a wave does not repeat, and the shifty blocks that come back each cascade.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Endless battles: levels from the danger level, boss waves, shifty blocks.</summary>
public class EndlessTests : SceneTest
{
	/// <summary>An Endless battle on a five-wave level, the pods' heroes at the given levels.</summary>
	static SpawnManager StartEndless(int bossEvery, params int[] heroLevels)
	{
		CharacterData heroes = new CharacterData();
		// heroLevels needs at least one entry for each hero in a new CharacterData, or indexing
		// fails.
		for (int i = 0; i < heroes.heroes.Count; i++)
			heroes.heroes[i].level = heroLevels[i];
		PlayerPrefs.SetString(nameof(CharacterData), JsonUtility.ToJson(heroes));
		SceneManager.LoadScene("Preloader");
		SpecialEventData eventData = SpecialEventManager.Instance.eventData;
		// Two bosses appear every bossEvery waves. Enemy and block levels start at 2 and 1 and
		// grow by 3 and 2 per step, as the tests below trace.
		eventData.dominationBossCount = 2;
		eventData.dominationBossEveryXWave = bossEvery;
		eventData.enemyStartLevel = 2;
		eventData.enemyLevelScaling = 3;
		eventData.blockStartLevel = 1;
		eventData.blockLevelScaling = 2;
		LevelData level = Scenes.Level("E1", GamePlayType.Endless);
		// Waves 4 and 5 hold one boss each, so the boss test expects only those waves on boss
		// turns.
		level.spawnDatas.Add(new SpawnData { wave = 4, spawn = SpawnType.Thumper, blockType = BlockType.ENEMY, quantity = 1 });
		level.spawnDatas.Add(new SpawnData { wave = 5, spawn = SpawnType.FlyingSpaghettiMonster, blockType = BlockType.ENEMY, quantity = 1 });
		GameManager.Instance.SetLevelData(level);
		SceneManager.LoadScene("Game");
		Engine.Run(2f);
		return SpawnManager.Instance;
	}

	[Fact]
	public void LevelsComeFromTheDangerLevelAndThePodsAverageLevel()
	{
		// Pods at 12, 12 and 11 average 12, past two steps of 5: enemies get 2 x 2, blocks 2 x 1.
		SpawnManager spawn = StartEndless(10, 12, 12, 11);
		Assert.All(spawn.enemyList, e => Assert.Equal(4, e.GetCharacterLevel()));
		Assert.All(spawn.GetBlockList(), b => Assert.Equal(2, b.GetComponent<CombatCharacter>().GetCharacterLevel()));
		spawn.DestroyAllEnemies();
		Engine.Run(2f);
		Assert.Equal(1, CombatManager.Instance.currentDangerLevel);
		// Clearing the wave raises the danger level to 1, which adds enemyLevelScaling 3 to the
		// enemies' 4, giving 7.
		Assert.All(spawn.enemyList, e => Assert.Equal(3 + 4, e.GetCharacterLevel()));
	}

	[Fact]
	public void ADummyPodIsLeftOutOfTheAverage()
	{
		PartyData party = new PartyData();
		// Naming an unknown hero in slot 2 puts a DummyPod there. The average is then that of 6
		// and 6, which gives enemies level 2.
		party.party0[2] = "Nobody";
		PlayerPrefs.SetString(nameof(PartyData), JsonUtility.ToJson(party));
		SpawnManager spawn = StartEndless(10, 6, 6, 1);
		Assert.Equal("DummyPod", BattleTeamManager.Instance.warPods[2].name);
		Assert.All(spawn.enemyList, e => Assert.Equal(2, e.GetCharacterLevel()));
	}

	[Fact]
	public void BossWavesComeAtTheIntervalAndNoWaveIsPlayedTwiceInARow()
	{
		SpawnManager spawn = StartEndless(2, 1, 1, 1);
		List<int> waves = new List<int>();
		// Beating the final wave, a boss wave, ends the battle.
		for (int danger = 0; !EndGameManager.Instance.victoryPage.activeSelf && danger < 20; danger++)
		{
			waves.Add(spawn.GetCurrentWave());
			Assert.Equal(danger, CombatManager.Instance.currentDangerLevel);
			// With bossEvery 2, danger 2, 4, … are boss turns that play wave 4 or 5; the other
			// turns play waves 1 to 3. The loop stops at the victory page or after 20 turns.
			bool boss = danger > 0 && danger % 2 == 0;
			Assert.InRange(spawn.GetCurrentWave(), boss ? 4 : 1, boss ? 5 : 3);
			spawn.DestroyAllEnemies();
			Engine.Run(3f);
		}
		Assert.True(waves.Count >= 3, string.Join(",", waves));
		Assert.Equal(5, waves.Last());
		// Each wave must differ from the one played just before it.
		for (int i = 1; i < waves.Count; i++)
			Assert.NotEqual(waves[i - 1], waves[i]);
	}

	[Fact]
	public void ShiftyBlocksAreReplacedEachCascade()
	{
		SpawnManager spawn = StartEndless(10, 1, 1, 1);
		// All 20 ShiftyBlock children are captured once, so the same objects can be tracked across
		// turns.
		List<Transform> shifty = Enumerable.Range(0, 20).Select(i => spawn.transform.Find("ShiftyBlock").GetChild(i)).ToList();
		for (int turn = 0; turn < 3; turn++)
		{
			CombatManager.Instance.EndTurn();
			Engine.Run(3f);
			// After each turn and cascade, exactly 3 shifty blocks are active, and each holds an
			// occupied cell.
			Assert.Equal(3, shifty.Count(s => s.gameObject.activeSelf));
			Assert.All(shifty.Where(s => s.gameObject.activeSelf), s => Assert.False(spawn.GetCellAvailability(s.GetComponent<CombatObject>().coordinates.row, s.GetComponent<CombatObject>().coordinates.col)));
		}
	}
}
