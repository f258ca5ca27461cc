using System.Collections.Generic;
using UnityEngine;

public enum GamePlayType
{
	Random,
	Cascade,
	Endless
}

public enum BlockType
{
	ENEMY,
	BLOCK,
	SPECIAL,
	SHIFTY
}

/// <summary>
/// Each name is a prefab under Resources ("Blocks\\" or "Enemies\\") and its pool's name, so the
/// names must not change: the blocks, then the enemies of EnemyNameDB.
/// </summary>
public enum SpawnType
{
	RedBlock,
	GreenBlock,
	BlueBlock,
	YellowBlock,
	PurpleBlock,
	BoomBlock,
	HealthBlock,
	EnergyBlock,
	BeamBlock,
	ShiftyBlock,
	Shotty,
	Thumper,
	FlyingSpaghettiMonster
}

public enum SpecialBlockType
{
	BoomBlock,
	HealthBlock,
	EnergyBlock,
	BeamBlock
}

public enum ColorBlockType
{
	RedBlock,
	GreenBlock,
	BlueBlock,
	YellowBlock,
	PurpleBlock
}

/// <summary>
/// One entry of a wave. Replaying with more stars earned raises the level by levelPerStar a star,
/// the plainest rule for "the level for the stars earned".
/// </summary>
[System.Serializable]
public class SpawnData
{
	public int wave;
	public SpawnType spawn;
	public BlockType blockType;
	public int quantity;
	public ColorBlockType colorBlockList;
	public int level = 1;
	public int levelPerStar;

	public int Level(int starsAchieved)
	{
		return level + levelPerStar * starsAchieved;
	}
}

/// <summary>
/// A special block and its chance, a percentage, to appear in a wave.
/// </summary>
[System.Serializable]
public class SpecialBlockData
{
	public SpecialBlockType specialBlock;
	public float specialBlockChances;
	public int level = 1;
	public int levelPerStar;

	public int Level(int starsAchieved)
	{
		return level + levelPerStar * starsAchieved;
	}
}

/// <summary>
/// A level asset; its name is the level code, such as "C0L5". spawnDatas is ordered by wave, the
/// final wave last.
/// </summary>
public class LevelData : ScriptableObject
{
	public List<SpawnData> spawnDatas = new List<SpawnData>();
	public SpecialBlockData[] specialBlockDatas = new SpecialBlockData[0];
	public GamePlayType gamePlayType;
	public int starsAchieved;
	public int minCascadeBlockSpawn;
	public int maxCascadeBlockSpawn;
}
