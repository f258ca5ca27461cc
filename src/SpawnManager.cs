/*
 * Keeps a single manager that owns the battle grid: it reads the cell Transforms under gridRoot,
 * records which Transform covers each cell, and fills inactive pools of enemies and blocks from
 * Resources for the current level. Start must run before any spawning, because it builds the grid,
 * picks the level data and fills the pools in that order. A wave coroutine chooses the wave,
 * randomly or from a shuffled boss queue in Endless play, then puts pooled objects on random free
 * cells and sets their levels. In Random play later rounds clear the blocks and roll them again.
 * In Cascade and Endless play every block moves down a row and new blocks drop into the top row.
 * The occupancy array and the per-kind Transform lists have to stay in step through
 * AddCellOccupant and RemoveCellOccupant, and Despawn raises the static events that other systems
 * listen to.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SpawnManager : MonoBehaviour
{
    /// <summary>
    /// Holds the first SpawnManager whose Awake runs; any later copy destroys its whole GameObject
    /// in Awake.
    /// </summary>
    private static SpawnManager _instance;
    public static SpawnManager Instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// The first instance to wake takes the slot. Every other instance destroys its own GameObject,
    /// so Instance always points at the first manager.
    /// </summary>
    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }
        if (_instance != this)
        {
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Start replaces this with the GameManager's current level, or with the TestLevel asset when
    /// there is none. The inspector value is kept only when GameManager.Instance is missing.
    /// </summary>
    public LevelData levelData;
    /// <summary>
    /// Counts the boss waves chosen so far. It is taken modulo dominationBossCount to walk round
    /// bossQueue.
    /// </summary>
    private int currentBossIndex = 0;

    /// <summary>
    /// Each child is read as a row and each grandchild as a cell; the column count comes from the
    /// first row only.
    /// </summary>
    public Transform gridRoot;

    /// <summary>
    /// Cell Transforms indexed [row, col]. Their world positions are where occupants get placed.
    /// </summary>
    private Transform[,] grid;
    /// <summary>
    /// Same shape as grid. Each entry holds the Transform covering that cell, or null. An object
    /// larger than 1x1 appears in every cell it covers.
    /// </summary>
    private Transform[,] cellOccupancy;

    /// <summary>
    /// Fixed lists of pre-made inactive objects for each SpawnType, handed out round-robin by
    /// Spawn.
    /// </summary>
    private Dictionary<SpawnType, List<Transform>> pool;
    /// <summary>
    /// Last index handed out for each type. It starts at 0, so the first Spawn of a type returns
    /// element 1, or element 0 when the list holds one item.
    /// </summary>
    private Dictionary<SpawnType, int> poolIndexer;

    public delegate void EnemiesSpawned();
    /// <summary>
    /// Raised at the end of SpawnWaveRoutine, after enemies, wave blocks and special blocks have
    /// all been placed.
    /// </summary>
    public static event EnemiesSpawned OnEnemiesSpawned;

    public delegate void EnemyDestroyed(GameObject enemy);
    /// <summary>
    /// Raised by Despawn for enemies, after the object has left the grid and _enemyList and has
    /// been deactivated.
    /// </summary>
    public static event EnemyDestroyed OnEnemyDestroyed;

    public delegate void EnemiesCleared();
    /// <summary>
    /// Raised by Despawn when the enemy just removed was the last one in _enemyList.
    /// </summary>
    public static event EnemiesCleared OnEnemiesCleared;

    public delegate void BlockDestroyed(GameObject block);
    /// <summary>
    /// Raised by Despawn for generic blocks after they have been removed and deactivated.
    /// </summary>
    public static event BlockDestroyed OnBlockDestroyed;

    public delegate void BlocksCleared();
    /// <summary>
    /// Raised by Despawn when the block just removed was the last one in blockList.
    /// </summary>
    public static event BlocksCleared OnBlocksCleared;

    public delegate void WaveEnd();
    /// <summary>
    /// Raised by EndWave after the wave counter has moved on and the announcement or victory screen
    /// has been shown.
    /// </summary>
    public static event WaveEnd OnWaveEnded;

    /// <summary>
    /// Builds a new list on every read by taking the CombatCharacter of each tracked enemy
    /// Transform. Adding to or removing from the result leaves _enemyList unchanged.
    /// </summary>
    public List<CombatCharacter> enemyList
    {
        get
        {
            List<CombatCharacter> l = new List<CombatCharacter>();
            for (int i = 0; i < _enemyList.Count; i++)
            {
                l.Add(_enemyList[i].GetComponent<CombatCharacter>());
            }
            return l;
        }
    }

    /// <summary>
    /// Counting starts at 1. In Endless play SpawnWaveRoutine overwrites it with the wave it picks,
    /// so there it is the wave being played, not a running count.
    /// </summary>
    private int currentWave = 1;
    /// <summary>
    /// Taken from the wave of the last entry in spawnDatas, not from the largest wave in the list.
    /// </summary>
    private int finalWave;

    /// <summary>
    /// The order matters. InitializeAllCells, called inside InitializeGridArray, needs grid.
    /// InitializePoolData reads the levelData that InitializeLevelData sets.
    /// </summary>
    void Start()
    {
        InitializeGridArray();
        InitializeLevelData();
        InitializePoolData();
    }

    /// <summary>
    /// Builds grid[row, col] from the hierarchy; three row children with four cells each give a 3x4
    /// array. InitializeAllCells runs even without gridRoot and reads grid's size, so gridRoot has
    /// to be set.
    /// </summary>
    void InitializeGridArray()
    {
        if (gridRoot)
        {
            int rows = gridRoot.transform.childCount;
            int columns = gridRoot.transform.GetChild(0).transform.childCount;

            grid = new Transform[rows, columns];

            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < columns; j++)
                {
                    grid[i, j] = gridRoot.GetChild(i).GetChild(j);
                }
            }
        }

        InitializeAllCells();
    }

    /// <summary>
    /// Reads the last spawnDatas entry, so the chosen level needs at least one entry. When
    /// GameManager.Instance is missing, both levelData and finalWave keep their earlier values.
    /// </summary>
    void InitializeLevelData()
    {
        if (GameManager.Instance)
        {
            if (GameManager.Instance.GetCurrentLevelData() != null)
            {
                levelData = GameManager.Instance.GetCurrentLevelData();
                Debug.Log("Using override Level : " + levelData.name);
            }
            else
            {
                // Falls back to a fixed asset under Resources. The as cast gives null if that
                // asset is not LevelData.
                levelData = Resources.Load("LevelData\\TestLevel") as LevelData;
                Debug.LogWarning("No Level Data Loaded. Loading backup from LevelData/TestLevel");
            }

            finalWave = levelData.spawnDatas[levelData.spawnDatas.Count - 1].wave;
        }
    }

    /// <summary>
    /// Set by SkipCascadeTurn. The next CascadeGenericBlocks call clears it instead of cascading.
    /// </summary>
    private bool skipCascadeTurn = false;

    /// <summary>
    /// Each spawnData entry adds instances to the pool of its SpawnType. Entries that share a
    /// SpawnType share one list and one parent object, so their counts add up. Parent objects are
    /// named after the type and looked up again by that name.
    /// </summary>
    void InitializePoolData()
    {
        pool = new Dictionary<SpawnType, List<Transform>>();
        poolIndexer = new Dictionary<SpawnType, int>();

        for (int i = 0; i < levelData.spawnDatas.Count; i++)
        {
            SpawnType spawnType = levelData.spawnDatas[i].spawn;

            GameObject poolParent;

            if (!pool.ContainsKey(spawnType))
            {
                pool.Add(spawnType, new List<Transform>());
                poolIndexer.Add(spawnType, 0);

                poolParent = new GameObject();
                poolParent.transform.SetParent(this.transform);
                poolParent.name = spawnType.ToString();
            }
            else
            {
                // Reuses the parent made when the first entry of this type was seen.
                poolParent = this.transform.Find(spawnType.ToString()).gameObject;
            }


            // Enemy entries get 50 instances, while BLOCK and SPECIAL entries stop at 20 because
            // of the checks below. For example, two BLOCK entries for the same colour give that
            // pool 40.
            int objectPoolCount = 50;

            for (int j = 0; j < objectPoolCount; j++)
            {
                // We'll limit spawns to 20 per wave to prevent cascade runaway
                if (levelData.spawnDatas[i].blockType == BlockType.SPECIAL && j >= 20)
                {
                    break;
                }

                if (levelData.spawnDatas[i].blockType == BlockType.BLOCK && j >= 20)
                {
                    break;
                }

                // Blocks and specials load from the Blocks folder and enemies from the Enemies
                // folder, using the SpawnType name as the file name.
                string loadFilePath = string.Empty;

                switch (levelData.spawnDatas[i].blockType)
                {
                    case BlockType.BLOCK:
                        loadFilePath = string.Format("Blocks\\{0}", levelData.spawnDatas[i].spawn.ToString());
                        break;
                    case BlockType.SPECIAL:
                        loadFilePath = string.Format("Blocks\\{0}", levelData.spawnDatas[i].spawn.ToString());
                        break;
                    case BlockType.ENEMY:
                        loadFilePath = string.Format("Enemies\\{0}", levelData.spawnDatas[i].spawn.ToString());
                        break;
                    default:
                        break;
                }

                Debug.Log("Loading " + loadFilePath);

                // The prefab is loaded again on every pass of the loop; each Instantiate makes a
                // new inactive copy under the type's parent.
                GameObject loadedObject = Resources.Load(loadFilePath) as GameObject;
                GameObject obj = Instantiate(loadedObject);
                obj.SetActive(false);

                obj.transform.SetParent(poolParent.transform);
                obj.name = spawnType.ToString();
                pool[spawnType].Add(obj.transform);
            }
        }

        // Create a unified pool for all special items
        for (int i = 0; i < levelData.specialBlockDatas.Length; i++)
        {
            // Each special entry gets its own pool of 20, keyed by its converted SpawnType.
            // Dictionary.Add throws when the key already exists, so a special type must not repeat
            // in specialBlockDatas and must not also appear in spawnDatas.
            CreateSpecialItemPool(levelData.specialBlockDatas[i].specialBlock, i);
        }

        if (levelData.gamePlayType == GamePlayType.Endless)
        {
            // Shifty blocks are spawned only by the Endless cascade, so their pool is built only
            // for Endless levels.
            CreateShiftyBlockPool();
        }
    }

    /// <summary>
    /// Loads the prefab once and makes 20 inactive copies under a new parent named after the
    /// converted type. The file name comes from the SpecialBlockType name, not from the SpawnType.
    /// </summary>
    void CreateSpecialItemPool(SpecialBlockType _specialBlock, int _index)
    {
        SpawnType spawnType = ConvertSpecialTypeToSpawnType(_specialBlock);

        pool.Add(spawnType, new List<Transform>());
        poolIndexer.Add(spawnType, 0);

        GameObject poolParent = new GameObject();
        poolParent.transform.SetParent(this.transform);
        poolParent.name = spawnType.ToString();

        string loadFilePath = string.Format("Blocks\\{0}", levelData.specialBlockDatas[_index].specialBlock.ToString());

        Debug.Log("Loading " + loadFilePath);

        GameObject loadedObject = Resources.Load(loadFilePath) as GameObject;

        int objectPoolCount = 20;

        for (int j = 0; j < objectPoolCount; j++)
        {
            GameObject obj = Instantiate(loadedObject);
            obj.SetActive(false);

            obj.transform.SetParent(poolParent.transform);
            obj.name = spawnType.ToString();
            pool[spawnType].Add(obj.transform);
        }
    }

    /// <summary>
    /// Wave numbers of the boss waves, in shuffled order; SpawnWaveRoutine reads them with
    /// currentBossIndex.
    /// </summary>
    List<int> bossQueue = new List<int>();

    /// <summary>
    /// Needs finalWave, so it must run after InitializeLevelData. With dominationBossCount 3 and
    /// finalWave 10, the queue holds 10, 9 and 8 in random order.
    /// </summary>
    void InitializeBossQueue()
    {
        // Filled and shuffled once per battle, so the bosses come round in that order.
        if (bossQueue.Count > 0)
            return;
        // Add Boss waves into queue
        for (int i = 0; i < SpecialEventManager.Instance.eventData.dominationBossCount; i++)
        {
            bossQueue.Add(finalWave - i);
        }
        // Randomizer.
        bossQueue.Shuffle();
    }

    /// <summary>
    /// Works like CreateSpecialItemPool but always builds 20 copies of the ShiftyBlock prefab.
    /// </summary>
    void CreateShiftyBlockPool()
    {
        SpawnType spawnType = SpawnType.ShiftyBlock;

        pool.Add(spawnType, new List<Transform>());
        poolIndexer.Add(spawnType, 0);

        GameObject poolParent = new GameObject();
        poolParent.transform.SetParent(this.transform);
        poolParent.name = spawnType.ToString();

        string loadFilePath = string.Format("Blocks\\{0}", "ShiftyBlock");

        Debug.Log("Loading " + loadFilePath);

        GameObject loadedObject = Resources.Load(loadFilePath) as GameObject;

        int objectPoolCount = 20;

        for (int j = 0; j < objectPoolCount; j++)
        {
            GameObject obj = Instantiate(loadedObject);
            obj.SetActive(false);

            obj.transform.SetParent(poolParent.transform);
            obj.name = spawnType.ToString();
            pool[spawnType].Add(obj.transform);
        }
    }

    /// <summary>
    /// Allocates a fresh occupancy array, which drops every occupant reference at once. The
    /// per-kind lists are left as they are.
    /// </summary>
    public void InitializeAllCells()
    {
        cellOccupancy = new Transform[grid.GetLength(0), grid.GetLength(1)];

        for (int j = 0; j < grid.GetLength(0); j++)
        {
            for (int k = 0; k < grid.GetLength(1); k++)
            {
                cellOccupancy[j, k] = null;
            }
        }
    }

    /// <summary>
    /// Writes t into every cell of the gridSize rectangle whose top-left corner is cellCoordinates.
    /// A 2x2 enemy at (1,3), for example, fills (1,3), (1,4), (2,3) and (2,4). It then adds t to
    /// its kind's list if asked and stores the coordinates on its CombatObject. Nothing here checks
    /// bounds or overlap, so callers pass cells from GetRandomAvailableCell or the row helpers.
    /// changeList false is for objects already listed that are only moving.
    /// </summary>
    public void AddCellOccupant(Transform t, CellCoordinates cellCoordinates, GridSize gridSize, BlockType blockType, bool changeList)
    {
        for (int j = 0; j < gridSize.row; j++)
        {
            for (int k = 0; k < gridSize.col; k++)
            {
                cellOccupancy[cellCoordinates.row + j, cellCoordinates.col + k] = t;
            }
        }

        if (changeList)
        {
            if (blockType == BlockType.ENEMY)
            {
                _enemyList.Add(t);
            }
            else if (blockType == BlockType.BLOCK)
            {
                blockList.Add(t);
            }
            else if (blockType == BlockType.SPECIAL)
            {
                specialBlockList.Add(t);
            }
            else if (blockType == BlockType.SHIFTY)
            {
                shiftyBlockList.Add(t);
            }
        }

        t.GetComponent<CombatObject>().coordinates = cellCoordinates;
    }

    /// <summary>
    /// Scans the whole grid and clears every cell that holds t. That way it works for any size
    /// without knowing where t sits. changeList false keeps t in its list, which is how moves are
    /// done.
    /// </summary>
    public void RemoveCellOccupant(Transform t, BlockType blockType, bool changeList)
    {
        for (int j = 0; j < grid.GetLength(0); j++)
        {
            for (int k = 0; k < grid.GetLength(1); k++)
            {
                if (cellOccupancy[j, k] == t)
                {
                    cellOccupancy[j, k] = null;
                }
            }
        }

        if (changeList)
        {
            if (blockType == BlockType.ENEMY)
            {
                _enemyList.Remove(t);
            }
            else if (blockType == BlockType.BLOCK)
            {
                blockList.Remove(t);
            }
            else if (blockType == BlockType.SPECIAL)
            {
                specialBlockList.Remove(t);
            }
            else if (blockType == BlockType.SHIFTY)
            {
                shiftyBlockList.Remove(t);
            }
        }
    }

    /// <summary>
    /// Rolls random top-left cells, up to 1000 times, until the gridSize rectangle fits inside rows
    /// 0-5 and columns 0-6 with every cell empty. If none is found, the caller's originalCell is
    /// returned when given. Otherwise the last roll is returned after despawning what sits in its
    /// in-grid cells.
    /// </summary>
    public CellCoordinates GetRandomAvailableCell(GridSize gridSize, BlockType blockType, CellCoordinates? originalCell = null)
    {
        CellCoordinates randomCoord;
        bool cellIsAvailable = true;
        int attempts = 0;

        do
        {
            ++attempts;
            cellIsAvailable = true;
            switch (blockType)
            {
                case BlockType.ENEMY:
                    if (gridSize.row == 1)
                    {
                        // Integer Random.Range excludes its maximum, so this gives rows 1-5 and
                        // columns 0-6; enemies never start in row 0.
                        randomCoord.row = Random.Range(1, 6);
                        randomCoord.col = Random.Range(0, 7);
                    }
                    else
                    {
                        // Keeps the rectangle inside rows 1-5 and columns 0-6. A 2x3 enemy, for
                        // example, starts in rows 1-4 and columns 0-4.
                        randomCoord.row = Random.Range(1, 6 - gridSize.row + 1);
                        randomCoord.col = Random.Range(0, 7 - gridSize.col + 1);
                    }
                    break;
                case BlockType.BLOCK:
                    // Blocks may use any row from 0 to 5.
                    randomCoord.row = Random.Range(0, 6);
                    randomCoord.col = Random.Range(0, 7);
                    break;
                case BlockType.SPECIAL:
                    randomCoord.row = Random.Range(0, 6);
                    randomCoord.col = Random.Range(0, 7);
                    break;
                default:
                    randomCoord.row = Random.Range(0, 6);
                    randomCoord.col = Random.Range(0, 7);
                    break;
            }

            // A break leaves only the inner loop. The outer loop goes on, but cellIsAvailable
            // stays false, which is all the retry test needs.
            for (int j = 0; j < gridSize.row; j++)
            {
                for (int k = 0; k < gridSize.col; k++)
                {
                    if (randomCoord.row + j > 5 || randomCoord.col + k > 6)
                    {
                        cellIsAvailable = false;
                        break;
                    }

                    if (cellOccupancy[randomCoord.row + j, randomCoord.col + k] != null)
                    {
                        cellIsAvailable = false;
                        break;
                    }
                }
            }



        } while (cellIsAvailable == false && attempts < 1000);

        // ShuffleEnemies passes the enemy's old cell, and its caller has already freed that cell,
        // so on a crowded board the enemy stays where it was.
        if (cellIsAvailable == false && originalCell.HasValue)
        {
            randomCoord = originalCell.Value;
        }
        else if (cellIsAvailable == false)
        {
            // With no fallback cell, the last roll is used anyway: cells outside the grid are
            // skipped and each occupant in the way is despawned.
            for (int j = 0; j < gridSize.row; j++)
            {
                for (int k = 0; k < gridSize.col; k++)
                {
                    if (randomCoord.row + j > 5 || randomCoord.col + k > 6)
                    {
                        continue;
                    }

                    Transform t = cellOccupancy[randomCoord.row + j, randomCoord.col + k];
                    if (t != null)
                    {
                        // Despawn Early. Sigh.
                        t.GetComponent<TileCharacter>().Despawn();
                    }
                }
            }
        }

        return randomCoord;
    }

	/// <summary>
	/// Relies on Unity's Transform-to-bool conversion, so a cell counts as free when it holds null
	/// or a destroyed object.
	/// </summary>
	public bool GetCellAvailability(int _row, int _col)
	{
		return !cellOccupancy[_row, _col];
	}

    /// <summary>
    /// Looks one row down in the same column; from (3,2) it returns (4,2) if that cell is empty.
    /// When the next row would be 8, or the cell below is taken, it returns originalCell so the
    /// block stays. Only the cell under the top-left corner is tested.
    /// </summary>
    public CellCoordinates GetAvailableCellBelow(CellCoordinates originalCell)
    {
        CellCoordinates destination;
        bool cellIsAvailable = true;

        destination.col = originalCell.col;
        destination.row = originalCell.row + 1;

        if (destination.row == 8)
        {
            cellIsAvailable = false;
        }
        else if (cellOccupancy[destination.row, destination.col] != null)
        {
            cellIsAvailable = false;
        }

        if (!cellIsAvailable)
        {
            // Stay In Place
            destination = originalCell;
        }

        return destination;
    }
    /// <summary>
    /// Tries 20 random columns in row 0, then scans columns 0-6 from left to right. It returns
    /// false when all seven are taken; coordinates then holds the last rolled cell.
    /// </summary>
    public bool GetAvailableCellAtTopRow(out CellCoordinates coordinates)
    {
        CellCoordinates destination;
        bool cellIsAvailable = true;
        int attempts = 0;

        do
        {
            ++attempts;
            cellIsAvailable = true;
            destination.row = 0;
            destination.col = Random.Range(0, 7);

            if (cellOccupancy[destination.row, destination.col] != null)
            {
                cellIsAvailable = false;
                // In a do-while, continue jumps straight to the loop test, so the next attempt
                // follows.
                continue;
            }

        } while (cellIsAvailable == false && attempts < 20);

        if (cellIsAvailable == false)
        {
            for (int j = 0; j < 7; j++)
            {
                if (GetCellAvailability(0, j))
                {
                    destination.row = 0;
                    destination.col = j;
                    cellIsAvailable = true;
                    break;
                }
            }
        }

        coordinates = destination;
        return cellIsAvailable;
    }

    /// <summary>
    /// Returns the world position of that cell's Transform; the coordinates must lie inside grid.
    /// </summary>
    public Vector3 GetCellPosition(CellCoordinates cellCoordinates)
    {
        return grid[cellCoordinates.row, cellCoordinates.col].position;
    }

    /// <summary>
    /// Empties the occupancy grid first, then despawns every tracked object, walking each list from
    /// the end. Walking backward keeps the indexes valid if an item leaves its list during the
    /// loop. The lists are replaced afterwards, so any entries still left are dropped.
    /// </summary>
    [ContextMenu("Clear Level")]
    public void ClearLevel()
    {
        InitializeAllCells();

        for (int i = _enemyList.Count - 1; i >= 0; i--)
        {
            _enemyList[i].GetComponent<Enemy>().Despawn();
        }

        for (int i = blockList.Count - 1; i >= 0; i--)
        {
            blockList[i].GetComponent<CombatCharacter>().Despawn();
        }

        for (int i = specialBlockList.Count - 1; i >= 0; i--)
        {
            specialBlockList[i].GetComponent<CombatCharacter>().Despawn();
        }

        for (int i = shiftyBlockList.Count - 1; i >= 0; i--)
        {
            shiftyBlockList[i].GetComponent<CombatCharacter>().Despawn();
        }

        _enemyList = new List<Transform>();
        blockList = new List<Transform>();
        specialBlockList = new List<Transform>();
        shiftyBlockList = new List<Transform>();
    }

    List<Transform> _enemyList = new List<Transform>();
    List<Transform> blockList = new List<Transform>();
    List<Transform> specialBlockList = new List<Transform>();
    List<Transform> shiftyBlockList = new List<Transform>();

    /// <summary>
    /// Moves the type's index on before using it and wraps it with modulo. With a pool of 20, index
    /// 19 becomes 0. It then activates that object and returns it. A type that was never pooled
    /// throws KeyNotFoundException.
    /// </summary>
    public Transform Spawn(SpawnType spawnType, BlockType type)
    {
        poolIndexer[spawnType]++;
        poolIndexer[spawnType] %= pool[spawnType].Count;

        Transform t = pool[spawnType][poolIndexer[spawnType]].transform;
        t.gameObject.SetActive(true);

        return t;
    }

    /// <summary>
    /// Fades out every generic block and starts an empty blockList. Later removals of those blocks
    /// find nothing to take out of blockList.
    /// </summary>
    public void ClearGenericBlocks()
    {
        for (int i = blockList.Count - 1; i >= 0; i--)
        {
            blockList[i].GetComponent<CombatCharacter>().FadeOut();
        }
        blockList = new List<Transform>();
    }

    /// <summary>
    /// Clears the object's cells and list entry before raising events, so the cleared checks see
    /// the counts after removal. With one enemy left, for example, removing it empties _enemyList
    /// and both enemy events fire. SPECIAL and SHIFTY objects are removed without any event.
    /// </summary>
    public void Despawn(GameObject obj, BlockType blockType)
    {
        RemoveCellOccupant(obj.transform, blockType, true);
        obj.SetActive(false);

        switch (blockType)
        {
            case BlockType.ENEMY:
                if (OnEnemyDestroyed != null)
                    OnEnemyDestroyed(obj);

                if (_enemyList.Count == 0 && OnEnemiesCleared != null)
                    OnEnemiesCleared();

                break;
            case BlockType.BLOCK:
                if (OnBlockDestroyed != null)
                    OnBlockDestroyed(obj);

                if (blockList.Count == 0 && OnBlocksCleared != null)
                    OnBlocksCleared();

                break;
            default:
                break;
        }

    }

    /// <summary>
    /// Does the same cleanup as Despawn but raises no event.
    /// </summary>
    void RemoveCharacter(GameObject obj, BlockType blockType)
    {
        RemoveCellOccupant(obj.transform, blockType, true);
        obj.SetActive(false);
    }

    /// <summary>
    /// Starts the routine by name so the matching StopCoroutine call by name can find it.
    /// </summary>
    [ContextMenu("SpawnWave")]
    public void SpawnWave()
    {
        StartCoroutine("SpawnWaveRoutine");
    }

	/// <summary>
	/// Cached wait objects that the coroutines reuse instead of making a new one on each yield; the
	/// times are in seconds.
	/// </summary>
	private WaitForSeconds cascadeInterval = new WaitForSeconds(0.1f);
    private WaitForSeconds spawnTileInterval = new WaitForSeconds(0.1f);
	private WaitForSeconds waitBeforeSpecialBlockSpawn = new WaitForSeconds(0.4f);
	private WaitForSeconds randomBlocksInterval = new WaitForSeconds(0.06f);
	private WaitForSeconds enemyShuffleDelay = new WaitForSeconds(0.5f);
	private WaitForSeconds enemyShuffleInterval = new WaitForSeconds(0.1f);
	private WaitForSeconds startRoundDelay = new WaitForSeconds(0.2f);

    /// <summary>
    /// Outside Endless the board is cleared first. Endless keeps existing enemies and blocks and
    /// only picks which wave's entries to add.
    /// </summary>
    IEnumerator SpawnWaveRoutine()
    {
        if (levelData.gamePlayType != GamePlayType.Endless)
        {
            ClearLevel();
        }

        // For Endless. Base it off a random number off the list of bosses.
        // Not repeat a boss already repeated.
        if (levelData.gamePlayType == GamePlayType.Endless)
        {
            // Set up the boss queue.
            InitializeBossQueue();

            // EndWave has already moved currentWave past the wave just played.
            int previousWave = currentWave - 1;

            // Rolls again until the chosen wave differs from the one just played. On a danger
            // level that is a non-zero multiple of dominationBossEveryXWave, the next queued boss
            // wave is used. Otherwise a normal wave is drawn: with finalWave 10 and 3 bosses,
            // Range(1, 8) gives waves 1-7.
            do
            {
                if (CombatManager.Instance.currentDangerLevel % SpecialEventManager.Instance.eventData.dominationBossEveryXWave == 0 && CombatManager.Instance.currentDangerLevel != 0)
                {
                    // General Boss Wave
                    currentWave = bossQueue[currentBossIndex % SpecialEventManager.Instance.eventData.dominationBossCount];
                    currentBossIndex++;
                }
                else
                {
                    // Range Exclusive
                    currentWave = Random.Range(1, (finalWave - SpecialEventManager.Instance.eventData.dominationBossCount + 1));
                }
            } while (currentWave == previousWave );
            
        }

        // Waits one frame after the clear and the wave choice before placing anything.
        yield return null;

        // Each entry for the chosen wave places quantity objects, 0.1 seconds apart, at the
        // entry's level for the stars achieved.
        for (int i = 0; i < levelData.spawnDatas.Count; i++)
        {
            if (levelData.spawnDatas[i].wave == currentWave)
            {
                for (int j = 0; j < levelData.spawnDatas[i].quantity; j++)
                {
                    SpawnToGrid(levelData.spawnDatas[i].spawn, levelData.spawnDatas[i].blockType, levelData.spawnDatas[i].Level(levelData.starsAchieved));
                    yield return spawnTileInterval;
                }
            }
        }

        // Special Block Spawns
        yield return waitBeforeSpecialBlockSpawn;

        for (int i = 0; i < levelData.specialBlockDatas.Length; i++)
        {
            // specialBlockChances is a percentage: a value of 25 succeeds when the roll between 0
            // and 100 falls below 25.
            if (Random.Range(0.0f, 100.0f) < levelData.specialBlockDatas[i].specialBlockChances)
            {
                SpawnType specialSpawnType = ConvertSpecialTypeToSpawnType(levelData.specialBlockDatas[i].specialBlock);
                SpawnToGrid(specialSpawnType, BlockType.SPECIAL, levelData.specialBlockDatas[i].Level(levelData.starsAchieved));

                switch (specialSpawnType)
                {
                    case SpawnType.BoomBlock:
                        // BeamBlock below uses this same extra-boom check, so either type can be
                        // doubled by it.
                        if (AbilityManager.Instance.ExtraBoomBlockCheck())
                        {
                            SpawnToGrid(specialSpawnType, BlockType.SPECIAL, levelData.specialBlockDatas[i].Level(levelData.starsAchieved));
                        }
                        break;
                    case SpawnType.BeamBlock:
                        if (AbilityManager.Instance.ExtraBoomBlockCheck())
                        {
                            SpawnToGrid(specialSpawnType, BlockType.SPECIAL, levelData.specialBlockDatas[i].Level(levelData.starsAchieved));
                        }
                        break;
                    case SpawnType.HealthBlock:
                        if (AbilityManager.Instance.ExtraLifeBlockCheck())
                        {
                            SpawnToGrid(specialSpawnType, BlockType.SPECIAL, levelData.specialBlockDatas[i].Level(levelData.starsAchieved));
                        }
                        break;
                }
            }
        }

        if (OnEnemiesSpawned != null)
        {
            OnEnemiesSpawned();
        }

        StopCoroutine("SpawnWaveRoutine");
    }

    /// <summary>
    /// Takes the next pooled object, places it on a random free cell sized from its CombatObject,
    /// registers it, and then sets its level. Outside Endless the level is _level plus GameConfig's
    /// levelBalancing, raised to 1 when that is 0 or less; level 2 with balancing -3 gives 1.
    /// Endless ignores _level and uses the pod-based helpers.
    /// </summary>
    void SpawnToGrid(SpawnType objectToSpawn, BlockType blockType, int _level)
    {
        Transform t = Spawn(objectToSpawn, blockType);

        GridSize gridSize = t.GetComponent<CombatObject>().GetGridSize();

        CellCoordinates cellCoordinates = GetRandomAvailableCell(gridSize, blockType);

        if (cellCoordinates.col == -1 && cellCoordinates.row == -1)
        {
            t.GetComponent<TileCharacter>().Despawn();
            return;
        }

        t.position = GetCellPosition(cellCoordinates);
        AddCellOccupant(t, cellCoordinates, t.GetComponent<CombatObject>().GetGridSize(), blockType, true);

        int _levelBalanced = _level + GameConfig.Instance.levelBalancing;
        if (_levelBalanced <= 0)
        {
            _levelBalanced = 1;
        }

        switch (levelData.gamePlayType)
        {
            case GamePlayType.Random:
                t.GetComponent<TileCharacter>().InitializeStats(null, _levelBalanced);
                break;
            case GamePlayType.Cascade:
                t.GetComponent<TileCharacter>().InitializeStats(null, _levelBalanced);
                break;
            case GamePlayType.Endless:

                // Endless Gamemode. 
                if ( blockType == BlockType.ENEMY )
                {
                    t.GetComponent<TileCharacter>().InitializeStats(null, GetEndlessEnemyLevel());
                }
                else
                {
                    t.GetComponent<TileCharacter>().InitializeStats(null, GetEndlessBlockLevel());
                }

                break;
            default:
                Debug.LogError("Unhandled GamePlayType");
                t.GetComponent<TileCharacter>().InitializeStats(null, _levelBalanced);
                break;
        }
    }

    /// <summary>
    /// Averages the levels of the first three pods not named DummyPod, rounding up. It adds
    /// enemyStartLevel once for each multiple of 5 the average exceeds, then adds
    /// currentDangerLevel times enemyLevelScaling. Pods at 7, 8 and 12 average 9: the loop adds
    /// once at i=5 and stops at i=10. With danger 4, scaling 2 and start level 3, the result is 8 +
    /// 3 = 11. No minimum of 1 is applied.
    /// </summary>
    int GetEndlessEnemyLevel()
    {
        // Returns a Level for the enemy given current warpod levels.
        int averageLevel = 0;
        int totalLevel = 0;
        int totalActivePods = 0;
        
        for (int i = 0; i < 3; i++)
        {
            // If current pods aren't dummy pods : take into average
            if (BattleTeamManager.Instance.warPods[i].name != "DummyPod")
            {
                totalActivePods++;
                totalLevel += BattleTeamManager.Instance.warPods[i].GetCharacterLevel();
            }
        }

        averageLevel = Mathf.CeilToInt( (float)totalLevel / totalActivePods );
        int startLevelModifier = 0;
        int startLevelConstant = SpecialEventManager.Instance.eventData.enemyStartLevel;

        for ( int i = 5; averageLevel > i; i += 5 )
        {
            // For every 5 levels, add our constant level. This to balance enemies with highly
            // levelled pods.
            startLevelModifier += startLevelConstant;
        }

        return (CombatManager.Instance.currentDangerLevel * SpecialEventManager.Instance.eventData.enemyLevelScaling) 
            + startLevelModifier;
    }

    /// <summary>
    /// Same calculation as GetEndlessEnemyLevel, but with blockStartLevel and blockLevelScaling;
    /// pods at 7, 8 and 12 again give one start-level bonus.
    /// </summary>
    int GetEndlessBlockLevel()
    {
        // Returns a Level for the block given current warpod levels.
        int averageLevel = 0;
        int totalLevel = 0;
        int totalActivePods = 0;

        for (int i = 0; i < 3; i++)
        {
            // If current pods aren't dummy pods : take into average
            if (BattleTeamManager.Instance.warPods[i].name != "DummyPod")
            {
                totalActivePods++;
                totalLevel += BattleTeamManager.Instance.warPods[i].GetCharacterLevel();
            }
        }

        averageLevel = Mathf.CeilToInt((float)totalLevel / totalActivePods);
        int startLevelModifier = 0;
        int startLevelConstant = SpecialEventManager.Instance.eventData.blockStartLevel;

        for (int i = 5; averageLevel > i; i += 5)
        {
            // For every 5 levels, add our constant level. This to balance blocks with highly
            // levelled pods.
            startLevelModifier += startLevelConstant;
        }

        return (CombatManager.Instance.currentDangerLevel * SpecialEventManager.Instance.eventData.blockLevelScaling)
            + startLevelModifier;
    }

    /// <summary>
    /// Random play rolls the blocks again and starts the round in that coroutine. Cascade and
    /// Endless start the next round only once the player has taken a turn this wave. Other play
    /// types do nothing here.
    /// </summary>
    public void RespawnBlocks()
    {
        switch (levelData.gamePlayType)
        {
            case GamePlayType.Random:
                StartCoroutine("RespawnRandomBlocksRoutine");
                break;
            case GamePlayType.Cascade:
                if (CombatManager.Instance.totalPlayerTurnsTakenThisWave > 0)
                {
                    CombatManager.Instance.StartNewRound();
                }
                break;
            case GamePlayType.Endless:
                if (CombatManager.Instance.totalPlayerTurnsTakenThisWave > 0)
                {
                    CombatManager.Instance.StartNewRound();
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Fades out the current generic blocks, then places every BLOCK entry of the current wave on
    /// random free cells, 0.06 seconds apart, and starts a new round. Enemies and special blocks
    /// stay. Levels come from the entry without the levelBalancing offset that SpawnToGrid adds.
    /// </summary>
    IEnumerator RespawnRandomBlocksRoutine()
    {
        for (int i = blockList.Count - 1; i >= 0; i--)
        {
            blockList[i].GetComponent<CombatCharacter>().FadeOut();
        }
        blockList = new List<Transform>();

        yield return null;

        for (int i = 0; i < levelData.spawnDatas.Count; i++)
        {
            if (levelData.spawnDatas[i].wave == currentWave)
            {
                if (levelData.spawnDatas[i].blockType == BlockType.BLOCK)
                {
                    for (int j = 0; j < levelData.spawnDatas[i].quantity; j++)
                    {
                        Transform newSpawn = Spawn(levelData.spawnDatas[i].spawn, levelData.spawnDatas[i].blockType);
                        GridSize gridSize = newSpawn.GetComponent<CombatObject>().GetGridSize();

                        CellCoordinates randomCellCoordinates = GetRandomAvailableCell(gridSize, levelData.spawnDatas[i].blockType);

                        if (randomCellCoordinates.col == -1 && randomCellCoordinates.row == -1)
                        {
                            newSpawn.GetComponent<TileCharacter>().Despawn();
                            continue;
                        }

                        newSpawn.position = GetCellPosition(randomCellCoordinates);
                        AddCellOccupant(newSpawn, randomCellCoordinates, newSpawn.GetComponent<CombatObject>().GetGridSize(), levelData.spawnDatas[i].blockType, true);
                        newSpawn.GetComponent<CombatCharacter>().InitializeStats(null, levelData.spawnDatas[i].Level(levelData.starsAchieved));
                        yield return randomBlocksInterval;
                    }
                }
            }
        }

        CombatManager.Instance.StartNewRound();

        StopCoroutine("RespawnRandomBlocksRoutine");
    }

    /// <summary>
    /// Makes the next CascadeGenericBlocks call skip its cascade.
    /// </summary>
    public void SkipCascadeTurn()
    {
        skipCascadeTurn = true;
    }

    /// <summary>
    /// In Cascade and Endless play, a pending skip is used up instead of cascading. Otherwise a
    /// cascade starts only once the player has taken a turn this wave.
    /// </summary>
    public void CascadeGenericBlocks()
    {
        if (levelData.gamePlayType == GamePlayType.Cascade || levelData.gamePlayType == GamePlayType.Endless)
        {
            if (skipCascadeTurn)
            {
                skipCascadeTurn = false;
            }
            else if (CombatManager.Instance.totalPlayerTurnsTakenThisWave > 0)
            {
                StartCoroutine("CascadeGenericBlocksRoutine");
            }
        }
    }

    /// <summary>
    /// Endless play first replaces the shifty blocks. Then each block in blockList order explodes
    /// if it is already in row 7. Any other block moves one row down when that cell is free, glides
    /// there and charges if it has just reached row 7. A block therefore charges on the cascade
    /// that brings it to row 7 and explodes on the next. New blocks then drop in at the top.
    /// </summary>
    IEnumerator CascadeGenericBlocksRoutine()
    {
        if (levelData.gamePlayType == GamePlayType.Endless)
        {
            SpawnShiftyBlock();
        }

        Debug.Log("Cascading");

        for (int i = 0; i < blockList.Count; i++)
        {
            CombatObject co = blockList[i].GetComponent<CombatObject>();

            if (co.coordinates.row == 7)
            {
                blockList[i].GetComponent<Block>().HostileExplosion();
                // The exploded block has left blockList, so the next block now has this index.
                i--;
            }
            else
            {
                GridSize size = co.GetGridSize();
                // Occupancy changes before the next block is tested, so a block later in the list
                // can fall into a cell just vacated; the result depends on list order.
                CellCoordinates cellCoordinates = GetAvailableCellBelow(co.coordinates);
                // changeList is false for both calls, so the block keeps its index in blockList
                // while the loop is using i.
                RemoveCellOccupant(blockList[i], BlockType.BLOCK, false);
                AddCellOccupant(blockList[i], cellCoordinates, size, BlockType.BLOCK, false);

                float lerpSpeed = 3.0f;
                co.LerpToPosition(GetCellPosition(cellCoordinates), lerpSpeed);
                // Waits 0.1 seconds after each move, so blocks fall one after another.
                yield return cascadeInterval;

                if (co.coordinates.row == 7)
                {
                    blockList[i].GetComponent<Block>().Charge();
                }
            }
        }

        StartCoroutine("RespawnCascadeBlocksRoutine");

        StopCoroutine("CascadeGenericBlocksRoutine");
    }

    /// <summary>
    /// Draws blockCount from min up to, but not including, max. It collects the colour and level of
    /// every BLOCK entry in the current wave. Each new block copies a random entry and drops into a
    /// free top-row cell; when the top row is full it is skipped, so fewer blocks can appear. A
    /// positive blockCount needs at least one such entry, or colorBlockList[index] has nothing to
    /// read. Endless uses GetEndlessBlockLevel in place of the entry level.
    /// </summary>
    IEnumerator RespawnCascadeBlocksRoutine()
    {
        int blockCount = Random.Range(levelData.minCascadeBlockSpawn, levelData.maxCascadeBlockSpawn);

        List<ColorBlockType> colorBlockList = new List<ColorBlockType>();
        List<int> levelList = new List<int>();

        for (int i = 0; i < levelData.spawnDatas.Count; i++)
        {
            if (levelData.spawnDatas[i].wave == currentWave)
            {
                if (levelData.spawnDatas[i].blockType == BlockType.BLOCK)
                {
                    colorBlockList.Add(levelData.spawnDatas[i].colorBlockList);
                    levelList.Add(levelData.spawnDatas[i].Level(levelData.starsAchieved));
                }
            }
        }

        yield return null;

        for (int j = 0; j < blockCount; j++)
        {
            int index = Random.Range(0, colorBlockList.Count);

            // RedBlock stays as the result for any colour not listed in the switch.
            SpawnType type = SpawnType.RedBlock;

            switch (colorBlockList[index])
            {
                case ColorBlockType.RedBlock:
                    type = SpawnType.RedBlock;
                    break;
                case ColorBlockType.GreenBlock:
                    type = SpawnType.GreenBlock;
                    break;
                case ColorBlockType.BlueBlock:
                    type = SpawnType.BlueBlock;
                    break;
                case ColorBlockType.YellowBlock:
                    type = SpawnType.YellowBlock;
                    break;
                case ColorBlockType.PurpleBlock:
                    type = SpawnType.PurpleBlock;
                    break;
                default:
                    break;
            }

            CellCoordinates coordinates;
            if (GetAvailableCellAtTopRow(out coordinates))
            {
                Transform newBlock = Spawn(type, BlockType.BLOCK);

                newBlock.position = GetCellPosition(coordinates);
                AddCellOccupant(newBlock, coordinates, newBlock.GetComponent<CombatObject>().GetGridSize(), BlockType.BLOCK, true);

                if (levelData.gamePlayType == GamePlayType.Endless)
                {
                    newBlock.GetComponent<CombatCharacter>().InitializeStats(null, GetEndlessBlockLevel());
                }
                else
                {
                    newBlock.GetComponent<CombatCharacter>().InitializeStats(null, levelList[index]);
                }
            }

        }

        StopCoroutine("RespawnCascadeBlocksRoutine");
    }

    /// <summary>
    /// Despawns the current shifty blocks, then puts up to three 1x1 shifty blocks on random free
    /// cells at the Endless block level. They come from the ShiftyBlock pool but are registered as
    /// SHIFTY. They therefore go into shiftyBlockList, not blockList, and the cascade never moves
    /// them.
    /// </summary>
    void SpawnShiftyBlock()
    {
        for (int i = shiftyBlockList.Count - 1; i >= 0; i--)
        {
            shiftyBlockList[i].GetComponent<TileCharacter>().Despawn();
        }

        int blockCount = 3;

        for ( int j = 0; j < blockCount; j++ )
        {
            // SHIFTY falls to the default branch of GetRandomAvailableCell, so any row 0-5 and
            // column 0-6 can be picked.
            CellCoordinates randomCellCoordinates = GetRandomAvailableCell(new GridSize(1, 1), BlockType.SHIFTY);

            if (randomCellCoordinates.col == -1 && randomCellCoordinates.row == -1)
            {
                continue;
            }

            Transform newSpawn = Spawn(SpawnType.ShiftyBlock, BlockType.BLOCK);
            newSpawn.position = GetCellPosition(randomCellCoordinates);
            AddCellOccupant(newSpawn, randomCellCoordinates, newSpawn.GetComponent<CombatObject>().GetGridSize(), BlockType.SHIFTY, true);
            newSpawn.GetComponent<CombatCharacter>().InitializeStats(null, GetEndlessBlockLevel());
        }
    }

    /// <summary>
    /// In Random play the generic blocks fade out first; the routine then moves the enemies and
    /// ends by respawning blocks.
    /// </summary>
    public void ShuffleEnemies()
    {
        if (levelData.gamePlayType == GamePlayType.Random)
        {
            ClearGenericBlocks();
        }
        StartCoroutine("ShuffleEnemiesRoutine");
    }

    /// <summary>
    /// After 0.5 seconds each enemy in turn frees its cells and takes a random free cell, or its
    /// old one when none turns up. It then glides there, and the enemies move 0.1 seconds apart.
    /// Freeing first lets an enemy land on part of its own old area. After a further 0.2 seconds
    /// RespawnBlocks starts the next round.
    /// </summary>
    IEnumerator ShuffleEnemiesRoutine()
    {
        yield return enemyShuffleDelay;

        for (int i = 0; i < _enemyList.Count; i++)
        {
            GridSize size = _enemyList[i].GetComponent<CombatObject>().GetGridSize();

            CellCoordinates originalCoordinates = _enemyList[i].GetComponent<CombatObject>().coordinates;
            RemoveCellOccupant(_enemyList[i], BlockType.ENEMY, false);

            CellCoordinates cellCoordinates = GetRandomAvailableCell(size, BlockType.ENEMY, originalCoordinates);

            if (cellCoordinates.col == -1 && cellCoordinates.row == -1)
            {
                continue;
            }

            AddCellOccupant(_enemyList[i], cellCoordinates, size, BlockType.ENEMY, false);
            _enemyList[i].GetComponent<CombatObject>().LerpToPosition(GetCellPosition(cellCoordinates), 1.6f);
            yield return enemyShuffleInterval;
        }

        yield return startRoundDelay;
        RespawnBlocks();

        StopCoroutine("ShuffleEnemiesRoutine");
    }

	/// <summary>
	/// Moves currentWave on, then announces the next wave, announces the boss for the last wave
	/// outside Endless, or ends the level once currentWave passes finalWave. With finalWave 5,
	/// finishing wave 4 shows the boss announcement, and finishing wave 5 gives 6 and the victory
	/// screen. In Endless a played wave equal to finalWave, which the boss queue can pick, also
	/// leads to EndLevel here.
	/// </summary>
	public void EndWave()
    {
        currentWave++;

        if (currentWave <= finalWave)
        {
            if (currentWave == finalWave && levelData.gamePlayType != GamePlayType.Endless)
            {
                WaveAnnouncerManager.Instance.ShowBossAnnouncement();
            }
            else
            {
                WaveAnnouncerManager.Instance.ShowNextWaveAnnouncement(currentWave, finalWave);
            }
        }
        else
        {
            Debug.Log("No more waves. Show endgame.");
            EndLevel();
        }

        // Raised in every case, including after the victory screen once the level has ended.
        if (OnWaveEnded != null)
            OnWaveEnded();
    }

    void EndLevel()
    {
        Debug.Log("Level is Over. Call End Game Menu now.");
        EndGameManager.Instance.ShowVictory();
    }

    public int GetCurrentWave()
    {
        return currentWave;
    }

    public int GetFinalWave()
    {
        return finalWave;
    }

    /// <summary>
    /// Returns null when no enemies are tracked.
    /// </summary>
    public CombatCharacter GetRandomEnemyFromList()
    {
        if (_enemyList.Count > 0)
            return _enemyList[Random.Range(0, _enemyList.Count)].GetComponent<CombatCharacter>();
        else
            return null;
    }

	public List<Transform> GetBlockList()
	{
		return blockList;
	}

    /// <summary>
    /// Finds the row t occupies, the lowest one when t spans several rows, and returns every other
    /// occupant of that row from left to right. An object covering several cells in the row is
    /// added once per cell. If t is not on the grid, row 0 is used.
    /// </summary>
    public List<Transform> GetBlocksFromSameRow(Transform t)
    {
        int row = 0;

        for (int i = 0; i < grid.GetLength(0); i++)
        {
            for (int j = 0; j < grid.GetLength(1); j++)
            {
                if (cellOccupancy[i, j] == t)
                {
                    row = i;
                }
            }
        }

        Debug.Log("Beam Row : " + row);

        List<Transform> blocksFromSameRow = new List<Transform>();

        for (int j = 0; j < grid.GetLength(1); j++)
        {
            if (cellOccupancy[row, j] != null && cellOccupancy[row, j] != t)
            {
                blocksFromSameRow.Add(cellOccupancy[row, j]);
            }
        }

        return blocksFromSameRow;
    }

	/// <summary>
	/// Returns null when blockList is empty.
	/// </summary>
	public Transform GetRandomBlockFromList()
	{
        Transform block = null;
		if (blockList.Count > 0)
		{
			block = blockList[Random.Range(0, blockList.Count)];
		}

        return block;
	}

    /// <summary>
    /// Any value not listed logs a warning and maps to HealthBlock.
    /// </summary>
    private SpawnType ConvertSpecialTypeToSpawnType(SpecialBlockType s)
    {
        SpawnType convertedSpawnType = SpawnType.HealthBlock;

        switch (s)
        {
            case SpecialBlockType.BoomBlock:
                convertedSpawnType = SpawnType.BoomBlock;
                break;
            case SpecialBlockType.HealthBlock:
                convertedSpawnType = SpawnType.HealthBlock;
                break;
            case SpecialBlockType.EnergyBlock:
                convertedSpawnType = SpawnType.EnergyBlock;
                break;
            case SpecialBlockType.BeamBlock:
                convertedSpawnType = SpawnType.BeamBlock;
                break;
            default:
                Debug.LogWarning("UNDEFINED");
                break;
        }

        return convertedSpawnType;
    }

    /// <summary>
    /// Loops over the list copy that enemyList builds, so enemies leaving _enemyList during the
    /// loop do not disturb it.
    /// </summary>
    public void DestroyAllEnemies()
    {
        // Kill enemies
        foreach (CombatCharacter c in enemyList)
        {
            c.Destroy();
        }

        // Let waves know to end
        CombatManager.Instance.EndTurn();
    }
}
