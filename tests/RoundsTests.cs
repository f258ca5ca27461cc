/*
 * Starts battles through BattleTest's StartBattle and drives whole turns by calling
 * CombatManager.EndTurn, then running the Engine clock long enough for the enemy phase to finish.
 * Cells snapshots block positions before a turn, and they are compared afterward to check how
 * blocks fall, respawn, explode or stay put. Other tests fill the grid to force a despawn on
 * placement, check that enemies never share a cell, and clear waves one after another to reach the
 * victory page and its achievement.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using Xunit;

/// <summary>Rounds, Endless waves and the ends of waves.</summary>
public class RoundsTests : BattleTest
{
	static Dictionary<Transform, CellCoordinates> Cells(List<Transform> pieces)
	{
		// Snapshots each piece's grid cell so it can be compared after a turn.
		return pieces.ToDictionary(t => t, t => t.GetComponent<CombatObject>().coordinates);
	}

	[Fact]
	public void InRandomModeTheBlocksAreRespawnedBeforeTheRoundStarts()
	{
		SpawnManager spawn = StartBattle(GamePlayType.Random);
		List<Transform> before = spawn.GetBlockList().ToList();
		CombatManager.Instance.EndTurn();
		// EndTurn takes control away from the player until the enemy phase is over.
		Assert.False(PlayerController.Instance.isActiveAndReady);
		Engine.Run(0.2f);
		// By 0.2 s the old blocks are cleared. By 2.2 s control is back and 8 blocks have been
		// spawned, each on a cell that now reports as unavailable.
		Assert.Empty(spawn.GetBlockList());
		Engine.Run(2f);
		Assert.True(PlayerController.Instance.isActiveAndReady);
		Assert.Equal(8, spawn.GetBlockList().Count);
		Assert.All(spawn.GetBlockList(), b => Assert.False(spawn.GetCellAvailability(b.GetComponent<CombatObject>().coordinates.row, b.GetComponent<CombatObject>().coordinates.col)));
	}

	[Fact]
	public void CascadeBlocksFallARowATurnAndNewOnesDropIntoTheTopRow()
	{
		SpawnManager spawn = StartBattle();
		Dictionary<Transform, CellCoordinates> before = Cells(spawn.GetBlockList());
		CombatManager.Instance.EndTurn();
		Engine.Run(2f);
		Assert.True(PlayerController.Instance.isActiveAndReady);
		foreach (KeyValuePair<Transform, CellCoordinates> block in before)
		{
			CellCoordinates now = block.Key.GetComponent<CombatObject>().coordinates;
			Assert.Equal(block.Value.col, now.col);
			// Each block keeps its column and either stays or drops exactly one row, and its world
			// position matches its new cell.
			Assert.InRange(now.row, block.Value.row, block.Value.row + 1);
			Assert.Equal(Scenes.CellPosition(now.row, now.col), block.Key.position);
		}
		// At least one block must have fallen.
		Assert.Contains(before, b => b.Key.GetComponent<CombatObject>().coordinates.row == b.Value.row + 1);
		List<Transform> dropped = spawn.GetBlockList().Except(before.Keys).ToList();
		// The one or two blocks that were not there before all appear in the top row, row 0.
		Assert.InRange(dropped.Count, 1, 2);
		Assert.All(dropped, b => Assert.Equal(0, b.GetComponent<CombatObject>().coordinates.row));
	}

	[Fact]
	public void ASecondEndTurnDuringTheEnemyPhaseChangesNeitherTheTeamsHealthNorTheBlocks()
	{
		SpawnManager spawn = StartBattle();
		Dictionary<Transform, CellCoordinates> before = Cells(spawn.GetBlockList());
		CombatManager.Instance.EndTurn();
		// The second EndTurn arrives 0.1 s into the enemy phase and is ignored. Health is
		// unchanged, blocks drop at most one row, and only one player turn is counted.
		Engine.Run(0.1f);
		int health = HealthMeterManager.Instance.currentHealth;
		CombatManager.Instance.EndTurn();
		Engine.Run(2f);
		Assert.Equal(health, HealthMeterManager.Instance.currentHealth);
		Assert.All(before, b => Assert.InRange(b.Key.GetComponent<CombatObject>().coordinates.row, b.Value.row, b.Value.row + 1));
		Assert.Equal(1, CombatManager.Instance.totalPlayerTurnsTakenThisWave);
	}

	static void MoveTo(SpawnManager spawn, Transform block, int row, int col)
	{
		// Frees the block's current cell and registers the block at the new one as a 1×1 block.
		spawn.RemoveCellOccupant(block, BlockType.BLOCK, false);
		spawn.AddCellOccupant(block, new CellCoordinates { row = row, col = col }, new GridSize(1, 1), BlockType.BLOCK, false);
	}

	[Fact]
	public void ABlockOnTheBottomRowChargesThenExplodesOnThePodsAndTheNextBlockStillFalls()
	{
		SpawnManager spawn = StartBattle();
		Transform block = spawn.GetBlockList()[0], next = spawn.GetBlockList()[1];
		// The block is put on row 6 and the next one on row 5 of the column beside it.
		MoveTo(spawn, block, 6, 0);
		MoveTo(spawn, next, 5, 1);
		CombatManager.Instance.EndTurn();
		Engine.Run(2f);
		// After one turn the block has dropped to row 7 and its flash is on.
		Assert.Equal(7, block.GetComponent<CombatObject>().coordinates.row);
		Assert.True(block.GetComponent<CharacterFlasher>().flash.activeSelf);
		int health = HealthMeterManager.Instance.currentHealth;

		CombatManager.Instance.EndTurn();
		Engine.Run(2f);
		// On the second turn the block at row 7 explodes. It is deactivated and dropped from the
		// block list, and the team loses 6 health in all. Meanwhile the next block goes from row 5
		// to 6 to 7 over the two turns.
		Assert.False(block.gameObject.activeSelf);
		Assert.DoesNotContain(spawn.GetBlockList(), b => b == block);
		Assert.Equal(health - 4 - 2, HealthMeterManager.Instance.currentHealth);
		Assert.Equal(7, next.GetComponent<CombatObject>().coordinates.row);
	}

	[Fact]
	public void APendingSkipIsUsedUpByOneCascade()
	{
		SpawnManager spawn = StartBattle();
		Dictionary<Transform, CellCoordinates> before = Cells(spawn.GetBlockList());
		// The skip covers only the next cascade: every block keeps its cell through the first
		// turn, and the second turn changes the block count again.
		spawn.SkipCascadeTurn();
		CombatManager.Instance.EndTurn();
		Engine.Run(2f);
		Assert.All(before, b => Assert.Equal(b.Value, b.Key.GetComponent<CombatObject>().coordinates));
		CombatManager.Instance.EndTurn();
		Engine.Run(2f);
		Assert.NotEqual(before.Count, spawn.GetBlockList().Count);
	}

	[Fact]
	public void OnAFullGridANewBlockTakesTheCellOfAPieceItDespawns()
	{
		SpawnManager spawn = StartBattle();
		// Fills every free cell of rows 0 to 5, across the 7 columns, with enemies.
		for (int row = 0; row < 6; row++)
			for (int col = 0; col < 7; col++)
				if (spawn.GetCellAvailability(row, col))
					spawn.AddCellOccupant(spawn.Spawn(SpawnType.Shotty, BlockType.ENEMY), new CellCoordinates { row = row, col = col }, new GridSize(1, 1), BlockType.ENEMY, true);
		// With a fixed seed, each of ten requests must still return a free cell in rows 0 to 5. On
		// this full grid that is only possible by despawning a piece there. Each returned cell is
		// filled again before the next request.
		Random.InitState(1);
		for (int i = 0; i < 10; i++)
		{
			CellCoordinates cell = spawn.GetRandomAvailableCell(new GridSize(1, 1), BlockType.BLOCK);
			Assert.InRange(cell.row, 0, 5);
			Assert.True(spawn.GetCellAvailability(cell.row, cell.col));
			spawn.AddCellOccupant(spawn.Spawn(SpawnType.Shotty, BlockType.ENEMY), cell, new GridSize(1, 1), BlockType.ENEMY, true);
		}
	}

	[Fact]
	public void EnemiesShuffleToFreeCellsOrStay()
	{
		SpawnManager spawn = StartBattle();
		CombatManager.Instance.EndTurn();
		Engine.Run(5f);
		List<CombatObject> pieces = Pieces(spawn);
		// With 7 columns, row * 7 + col numbers each cell once; for example, (2, 3) gives 17.
		// Equal counts therefore mean no two pieces share a cell.
		Assert.Equal(pieces.Count, pieces.Select(p => p.coordinates.row * 7 + p.coordinates.col).Distinct().Count());
		Assert.All(spawn.enemyList, e => Assert.Equal(Scenes.CellPosition(e.coordinates.row, e.coordinates.col), e.transform.position));
	}

	[Fact]
	public void EndingATurnWithoutEnemiesAnnouncesTheNextWaveThenTheBossThenShowsVictory()
	{
		// Level C0L5 runs three waves, the last one a boss. Signing in first lets the victory
		// report its achievement.
		SpawnManager spawn = StartBattle(GamePlayType.Cascade, "C0L5");
		Social.localUser.Authenticate(null);
		UnityEngine.UI.Text banner = WaveAnnouncerManager.Instance.announcementLabel;

		// Clearing wave 1 announces "WAVE 2/3" at once. 3 s later two enemies have spawned, the
		// first of them a Thumper.
		spawn.DestroyAllEnemies();
		Assert.Empty(spawn.enemyList);
		Assert.Equal("WAVE 2/3", banner.text);
		Engine.Run(3f);
		Assert.Equal(2, spawn.enemyList.Count);
		Assert.Equal("Thumper", spawn.enemyList[0].name);

		// Clearing wave 2 announces the boss. Clearing the boss shows the victory page and sets
		// the chapter 1 achievement to 100.
		spawn.DestroyAllEnemies();
		Assert.Equal("BOSS BATTLE", banner.text);
		Engine.Run(3f);
		spawn.DestroyAllEnemies();
		Assert.True(EndGameManager.Instance.victoryPage.activeSelf);
		Assert.Equal(100.0, ((Local)Social.Active).progress["GOOGLE_ACHIEVEMENT_ID_CHAPTER_1"]);
		// Nothing spawns in the 2 s after victory.
		Engine.Run(2f);
		Assert.Empty(spawn.enemyList);
	}
}
