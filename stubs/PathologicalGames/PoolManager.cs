// Stand-in for the PoolManager package (PathologicalGames): named pools that the host creates and
// stocks with prefabs. Spawn reuses a despawned copy or instantiates one; Despawn deactivates it.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
	}

	public class SpawnPoolsDict
	{
		readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

		public SpawnPool this[string key]
		{
			get { return pools[key]; }
			set { pools[key] = value; }
		}

		/// <summary>Makes a pool object of that name in the current scene.</summary>
		public SpawnPool Create(string poolName)
		{
			GameObject go = new GameObject(poolName + "Pool");
			SpawnPool pool = go.AddComponent<SpawnPool>();
			pool.poolName = poolName;
			pools[poolName] = pool;
			return pool;
		}

		internal void Remove(SpawnPool pool)
		{
			if (pools.TryGetValue(pool.poolName, out SpawnPool kept) && ReferenceEquals(kept, pool))
				pools.Remove(pool.poolName);
		}
	}

	public sealed class SpawnPool : MonoBehaviour
	{
		public string poolName;
		readonly Dictionary<string, Transform> prefabs = new Dictionary<string, Transform>();
		readonly List<KeyValuePair<Transform, Transform>> spawned = new List<KeyValuePair<Transform, Transform>>();

		/// <summary>Stocks the pool with a prefab, spawnable by its name; it becomes an asset.</summary>
		public void AddPrefab(Transform prefab)
		{
			Engine.MakeAsset(prefab.gameObject);
			prefabs[prefab.name] = prefab;
		}

		public Transform Spawn(string prefabName, Vector3 pos, Quaternion rot)
		{
			return Spawn(prefabs[prefabName], pos, rot);
		}

		public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
		{
			Transform instance = null;
			foreach (KeyValuePair<Transform, Transform> pair in spawned)
				if (pair.Key == prefab && pair.Value != null && !pair.Value.gameObject.activeSelf)
					instance = pair.Value;
			if (instance == null)
			{
				GameObject template = prefab.gameObject;
				bool wasActive = template.activeSelf;
				template.SetActive(false);
				instance = Instantiate(prefab, transform);
				template.SetActive(wasActive);
				instance.name = prefab.name;
				spawned.Add(new KeyValuePair<Transform, Transform>(prefab, instance));
			}
			instance.position = pos;
			instance.rotation = rot;
			instance.gameObject.SetActive(true);
			return instance;
		}

		public void Despawn(Transform instance)
		{
			instance.gameObject.SetActive(false);
		}

		void OnDestroy()
		{
			PoolManager.Pools.Remove(this);
		}
	}
}
