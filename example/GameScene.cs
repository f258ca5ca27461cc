// The host's Game scene: the battle grid, the war pods, the combat managers, and the prefabs,
// pools and level asset the combat code loads (engine scenes and prefabs are not written).
using PathologicalGames;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>The layer of everything a rocket can hit.</summary>
	public const int FighterLayer = 8;

	/// <summary>Where a grid cell stands: columns 0-6 left to right, rows 0-7 top to bottom.</summary>
	public static Vector3 CellPosition(int row, int col)
	{
		// Seven columns sit centered on x = 0 and rows step down from y = 10, so row 0, col 0 is
		// (-3, 10, 0) and row 7, col 6 is (3, 3, 0); row 2, col 5 gives (2, 8, 0).
		return new Vector3(col - 3f, 10f - row, 0f);
	}

	static void Game()
	{
		// Persistent returns at once when the kept managers already exist, so entering Game after
		// another scene builds no second set; the pools and prefab resources are in place before
		// any manager below is added.
		Persistent();
		GamePools();
		GamePrefabs();

		// The grid is a hierarchy Grid/RowR/CellC of 8 rows by 7 cells, each cell placed by
		// CellPosition; SpawnManager receives only its root.
		Transform grid = new GameObject("Grid").transform;
		for (int r = 0; r < 8; r++)
		{
			Transform row = Child("Row" + r, grid).transform;
			for (int c = 0; c < 7; c++)
				Child("Cell" + c, row).transform.position = CellPosition(r, c);
		}
		Add<SpawnManager>("SpawnManager").gridRoot = grid;
		Add<CombatManager>("CombatManager");
		Add<PlayerController>("PlayerController");
		Add<AbilityManager>("AbilityManager");
		Add<GameConfig>("GameConfig");
		DialogMenu dialog = Add<DialogMenu>("DialogMenu");
		// The dialog starts hidden under its menu component.
		dialog.menu = Child("Dialog", dialog.transform, false);

		Transform hud = new GameObject("HUD").transform;
		WaveAnnouncerManager announcer = Add<WaveAnnouncerManager>("WaveAnnouncer", hud);
		announcer.announcementLabel = Add<Text>("Label", announcer.transform);
		announcer.anim = announcer.gameObject.AddComponent<Animator>();
		EndGameManager endGame = Add<EndGameManager>("EndGame", hud);
		endGame.victoryPage = Child("VictoryPage", endGame.transform, false);
		HealthMeterManager health = Add<HealthMeterManager>("HealthMeter", hud);
		health.healthLabel = Add<Text>("Label", health.transform);
		ScreenFlashManager flash = Add<ScreenFlashManager>("ScreenFlash", hud);
		flash.anim = flash.gameObject.AddComponent<Animator>();
		RippleEffect ripple = Add<RippleEffect>("Ripple");
		ripple.anim = ripple.gameObject.AddComponent<Animator>();

		// Index i of superMeters, warPods and heroCards is one slot, and CharacterSuperManager
		// finds a pod's label by the pod's index in warPods, so these three arrays must stay the
		// same length and order.
		CharacterSuperManager supers = Add<CharacterSuperManager>("SuperMeters", hud);
		BattleTeamManager team = Add<BattleTeamManager>("BattleTeam");
		supers.superMeters = new Text[3];
		team.warPods = new WarPod[3];
		team.heroCards = new HeroCard[3];
		for (int i = 0; i < 3; i++)
		{
			supers.superMeters[i] = Add<Text>("SuperMeter" + i, supers.transform);
			// Pods carry the "Player" tag, which the actions they cast copy to pick the opposing
			// side.
			WarPod pod = Fighter<WarPod>("WarPod" + i, "Player", team.transform);
			// Pods stand at x = -2, 0 and 2 on y = 1, below the grid's lowest row at y = 3.
			pod.transform.position = new Vector3(2f * i - 2f, 1f, 0f);
			// Root is what BattleTeamManager hides for a slot without a hero and checks when
			// listing active pods.
			pod.root = Child("Root", pod.transform).transform;
			team.warPods[i] = pod;
			team.heroCards[i] = Card("HeroCard" + i, hud);
		}
	}

	/// <summary>A fighter: its component, tag, collider on the fighters' layer, center and flasher.</summary>
	static T Fighter<T>(string name, string tag, Transform parent = null) where T : CombatCharacter
	{
		// Every fighter goes on layer 8, the one bit a rocket's collision mask has set, with a
		// 0.45 radius that Piece scales by size; the Flash child starts off for CharacterFlasher
		// to show.
		T fighter = Add<T>(name, parent);
		fighter.gameObject.tag = tag;
		fighter.gameObject.layer = FighterLayer;
		fighter.gameObject.AddComponent<Collider2D>().radius = 0.45f;
		fighter.center = Child("Center", fighter.transform).transform;
		fighter.flasher = fighter.gameObject.AddComponent<CharacterFlasher>();
		fighter.flasher.flash = Child("Flash", fighter.transform, false);
		return fighter;
	}

	static void GamePrefabs()
	{
		// Five colored blocks are plain BLOCK pieces, the next four SPECIAL and the shifty block
		// SHIFTY, all one cell.
		foreach (SpawnType type in new[] { SpawnType.RedBlock, SpawnType.GreenBlock, SpawnType.BlueBlock, SpawnType.YellowBlock, SpawnType.PurpleBlock })
			Piece<Block>(type, "Blocks", "Block", BlockType.BLOCK, 1);
		foreach (SpawnType type in new[] { SpawnType.BoomBlock, SpawnType.HealthBlock, SpawnType.EnergyBlock, SpawnType.BeamBlock })
			Piece<Block>(type, "Blocks", "Block", BlockType.SPECIAL, 1);
		Piece<Block>(SpawnType.ShiftyBlock, "Blocks", "Block", BlockType.SHIFTY, 1);
		Piece<Enemy>(SpawnType.Shotty, "Enemies", "Enemy", BlockType.ENEMY, 1);
		Piece<Enemy>(SpawnType.Thumper, "Enemies", "Enemy", BlockType.ENEMY, 1);
		// The flying monster fills 2×2 cells and sets healthPerLevel to 40.
		Piece<Enemy>(SpawnType.FlyingSpaghettiMonster, "Enemies", "Enemy", BlockType.ENEMY, 2).healthPerLevel = 40;
		// The test level is stored under LevelData/TestLevel with Cascade play.
		Engine.AddResource("LevelData/TestLevel", Level("TestLevel", GamePlayType.Cascade));
	}

	static T Piece<T>(SpawnType type, string folder, string tag, BlockType blockType, int size) where T : TileCharacter
	{
		// The GameObject is named after the enum value, which also ends its resource path, such as
		// Enemies/Shotty.
		T piece = Fighter<T>(type.ToString(), tag);
		piece.blockType = blockType;
		piece.gridSize = new GridSize(size, size);
		// The center moves to the middle of the piece's cells: size 1 stays at (0, 0), size 2
		// moves to (0.5, -0.5), right and down because rows grow downward.
		piece.center.localPosition = new Vector3((size - 1) / 2f, (1 - size) / 2f, 0f);
		// For size 2 the radius becomes 0.9.
		piece.GetComponent<Collider2D>().radius = 0.45f * size;
		Engine.AddResource(folder + "/" + type, piece.gameObject);
		return piece;
	}

	/// <summary>A three-wave level, the boss last.</summary>
	public static LevelData Level(string name, GamePlayType gamePlayType)
	{
		// Each wave holds enemies and colored blocks: wave 1 has 2 Shotty, 4 red and 4 blue; wave
		// 2 has 2 Thumper at level 2 and 5 green; wave 3 has 1 flying monster at level 3 and 4
		// yellow.
		LevelData level = ScriptableObject.CreateInstance<LevelData>();
		level.name = name;
		level.gamePlayType = gamePlayType;
		// In cascade play between 1 and 3 blocks spawn at a time.
		level.minCascadeBlockSpawn = 1;
		level.maxCascadeBlockSpawn = 3;
		level.spawnDatas.Add(new SpawnData { wave = 1, spawn = SpawnType.Shotty, blockType = BlockType.ENEMY, quantity = 2 });
		level.spawnDatas.Add(new SpawnData { wave = 1, spawn = SpawnType.RedBlock, blockType = BlockType.BLOCK, quantity = 4, colorBlockList = ColorBlockType.RedBlock });
		level.spawnDatas.Add(new SpawnData { wave = 1, spawn = SpawnType.BlueBlock, blockType = BlockType.BLOCK, quantity = 4, colorBlockList = ColorBlockType.BlueBlock });
		level.spawnDatas.Add(new SpawnData { wave = 2, spawn = SpawnType.Thumper, blockType = BlockType.ENEMY, quantity = 2, level = 2 });
		level.spawnDatas.Add(new SpawnData { wave = 2, spawn = SpawnType.GreenBlock, blockType = BlockType.BLOCK, quantity = 5, colorBlockList = ColorBlockType.GreenBlock });
		level.spawnDatas.Add(new SpawnData { wave = 3, spawn = SpawnType.FlyingSpaghettiMonster, blockType = BlockType.ENEMY, quantity = 1, level = 3 });
		level.spawnDatas.Add(new SpawnData { wave = 3, spawn = SpawnType.YellowBlock, blockType = BlockType.BLOCK, quantity = 4, colorBlockList = ColorBlockType.YellowBlock });
		// One special block entry: Boom blocks at a chance of 25.
		level.specialBlockDatas = new[] { new SpecialBlockData { specialBlock = SpecialBlockType.BoomBlock, specialBlockChances = 25f } };
		return level;
	}

	static void GamePools()
	{
		// The Effects pool holds the Shield prefab, with its value label, and the Explosion
		// prefab.
		SpawnPool effects = PoolManager.Pools.Create("Effects");
		Shield shield = Add<Shield>("Shield");
		shield.shieldValueLabel = Add<Text>("ShieldValue", shield.transform);
		effects.AddPrefab(shield.transform);
		effects.AddPrefab(Add<Explosion>("Explosion").transform);

		SpawnPool attacks = PoolManager.Pools.Create("Attacks");
		Rocket rocket = Add<Rocket>("Rocket");
		// The mask value is 1 << 8 = 256, so rockets collide only with layer 8, where every
		// fighter is placed.
		rocket.collisionMask = new LayerMask { value = 1 << FighterLayer };
		attacks.AddPrefab(rocket.transform);
		Panic panic = Add<Panic>("Panic");
		panic.anim = panic.gameObject.AddComponent<Animator>();
		Scanner scanner = Add<Scanner>("Scanner");
		scanner.anim = scanner.gameObject.AddComponent<Animator>();
		StasisField stasis = Add<StasisField>("StasisField");
		stasis.anim = stasis.gameObject.AddComponent<Animator>();
		RocketSwarm swarm = Add<RocketSwarm>("RocketSwarm");
		// The swarm fires the same Rocket that the Attacks pool holds.
		swarm.projectile = rocket.transform;
		// The pool names these super prefabs by GameObject name, which are the names heroes list
		// as their super, such as RocketSwarm or Panic.
		foreach (Component super in new Component[] { swarm, Wave<NegatronBomb>("NegatronBomb"), Wave<Shockwave>("Shockwave"), panic, scanner, stasis })
			attacks.AddPrefab(super.transform);
	}

	/// <summary>A wave attack sweeps the whole width of the grid.</summary>
	static T Wave<T>(string name) where T : SuperAction
	{
		T wave = Add<T>(name);
		// The sweep box is 14 wide and 0.6 tall, wider than the grid's 7 columns, and a trigger,
		// so it reports overlaps without pushing fighters.
		Collider2D sweep = wave.gameObject.AddComponent<Collider2D>();
		sweep.size = new Vector2(14f, 0.6f);
		sweep.isTrigger = true;
		return wave;
	}
}
