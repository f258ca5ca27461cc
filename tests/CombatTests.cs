/*
 * Runs battles in the Game scene and checks them. BattleTest starts a battle on a chosen level and
 * gathers every piece on the grid: enemies and blocks alike, as CombatObjects. CombatTests checks
 * the first wave's placement on the 6-by-7 grid, the effect of levelBalancing on enemy levels, and
 * what destroying pieces does to the grid, the enemy list and SpawnManager's events.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>A battle in the Game scene.</summary>
public abstract class BattleTest : SceneTest
{
	/// <summary>Loads the Game scene on a level of that mode and lets the first wave spawn.</summary>
	protected static SpawnManager StartBattle(GamePlayType mode = GamePlayType.Cascade, string code = "C0L1")
	{
		SceneManager.LoadScene("Preloader");
		// The level data is handed to GameManager between the two loads, so the Game scene spawns
		// that level's waves.
		GameManager.Instance.SetLevelData(Scenes.Level(code, mode));
		SceneManager.LoadScene("Game");
		Engine.Run(2f);
		return SpawnManager.Instance;
	}

	protected static List<CombatObject> Pieces(SpawnManager spawn)
	{
		// Enemies are already CombatObjects. Blocks are Transforms, so their CombatObject is
		// fetched, letting both kinds be checked together.
		return spawn.enemyList.Cast<CombatObject>().Concat(spawn.GetBlockList().Select(t => t.GetComponent<CombatObject>())).ToList();
	}
}

/// <summary>Waves on the grid.</summary>
public class CombatTests : BattleTest
{
	[Fact]
	public void AWavePlacesItsPiecesOnFreeCellsAtTheirLevelAndRaisesItsEvent()
	{
		int spawned = 0;
		SpawnManager.OnEnemiesSpawned += () => spawned++;
		SpawnManager spawn = StartBattle();
		Assert.Equal("C0L1", spawn.levelData.name);
		Assert.Equal(1, spawned);
		// These are the numbers of prepared child objects under each holder. Level C0L1 has no
		// ShiftyBlock holder at all.
		Assert.Equal(50, spawn.transform.Find("Shotty").childCount);
		Assert.Equal(20, spawn.transform.Find("RedBlock").childCount);
		Assert.Equal(20, spawn.transform.Find("BoomBlock").childCount);
		Assert.Null(spawn.transform.Find("ShiftyBlock"));

		Assert.Equal(2, spawn.enemyList.Count);
		Assert.Equal(8, spawn.GetBlockList().Count);
		List<CombatObject> pieces = Pieces(spawn);
		// row * 7 + col gives each of the 42 cells its own number (row 2, col 3 is 17), so a
		// duplicate means two pieces share a cell.
		Assert.Equal(pieces.Count, pieces.Select(p => p.coordinates.row * 7 + p.coordinates.col).Distinct().Count());
		foreach (CombatObject piece in pieces)
		{
			// Enemies are placed on rows 1 to 5 only; blocks may also use row 0.
			Assert.InRange(piece.coordinates.row, piece.blockType == BlockType.ENEMY ? 1 : 0, 5);
			Assert.Equal(Scenes.CellPosition(piece.coordinates.row, piece.coordinates.col), piece.transform.position);
			Assert.False(spawn.GetCellAvailability(piece.coordinates.row, piece.coordinates.col));
		}
		Transform specials = spawn.transform.Find("BoomBlock");
		int boomBlocks = Enumerable.Range(0, specials.childCount).Count(i => specials.GetChild(i).gameObject.activeSelf);
		// Active BoomBlocks also take cells. With 2 enemies, 8 blocks and b active BoomBlocks, 32
		// − b of the 42 cells stay free.
		Assert.Equal(42 - pieces.Count - boomBlocks, Enumerable.Range(0, 42).Count(i => spawn.GetCellAvailability(i / 7, i % 7)));
		Assert.All(spawn.enemyList, e => Assert.Equal(1, e.GetCharacterLevel()));
	}

	[Theory]
	[InlineData(-3, 1)]
	[InlineData(2, 3)]
	public void LevelBalancingShiftsTheLevelButNeverBelowOne(int balancing, int level)
	{
		SceneManager.LoadScene("Game");
		// Set before the engine runs, so the first wave already uses it. The data give level 1 +
		// balancing, held at 1 or more: 1 + 2 is 3, while 1 − 3 gives 1.
		GameConfig.Instance.levelBalancing = balancing;
		Engine.Run(2f);
		Assert.All(SpawnManager.Instance.enemyList, e => Assert.Equal(level, e.GetCharacterLevel()));
	}

	[Fact]
	public void ADestroyedPieceLeavesTheGridAndItsListAndTheLastEnemyClearsTheWave()
	{
		SpawnManager spawn = StartBattle();
		List<string> events = new List<string>();
		SpawnManager.OnEnemyDestroyed += e => events.Add("destroyed " + e.name);
		SpawnManager.OnEnemiesCleared += () => events.Add("cleared");
		List<CombatCharacter> enemies = spawn.enemyList;
		foreach (CombatCharacter enemy in enemies)
		{
			CellCoordinates cell = enemy.coordinates;
			enemy.Destroy();
			Assert.True(spawn.GetCellAvailability(cell.row, cell.col));
			// A destroyed piece frees its cell at once. Its object is deactivated, not removed.
			Assert.False(enemy.gameObject.activeSelf);
		}
		Assert.Empty(spawn.enemyList);
		// Each destroyed enemy raises OnEnemyDestroyed with its own name. OnEnemiesCleared follows
		// only once, after the last one.
		Assert.Equal(new[] { "destroyed Shotty", "destroyed Shotty", "cleared" }, events);
	}
}
