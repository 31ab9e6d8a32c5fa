// Stand-in for PathologicalGames PoolManager (not available here): SpawnPool instantiates its prefabs on Spawn and deactivates them on Despawn.
using System;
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

		// A pool that no loaded scene holds (scenes are not loaded here) is a blank one of that name.
		public SpawnPool this[string key]
		{
			get
			{
				SpawnPool pool;
				if (!pools.TryGetValue(key, out pool) || pool == null)
					pool = new GameObject(key).AddComponent<SpawnPool>();
				return pool;
			}
		}
		public bool ContainsKey(string key) { return pools.ContainsKey(key); }
		// the pool a scene holds, asked for by name (the game scene's item tile pool): the blank one, as above
		public bool TryGetValue(string key, out SpawnPool pool) { pool = this[key]; return true; }

		public bool Remove(string key)
		{
			SpawnPool pool;
			if (!pools.TryGetValue(key, out pool)) return false;
			pools.Remove(key);
			if (pool != null) UnityEngine.Object.Destroy(pool.gameObject);
			return true;
		}

		internal void Add(SpawnPool pool) { pools[pool.poolName] = pool; }

		internal void Forget(SpawnPool pool)
		{
			SpawnPool current;
			if (pools.TryGetValue(pool.poolName, out current) && current == pool) pools.Remove(pool.poolName);
		}
	}

	public class PrefabPool
	{
		public Transform prefab;
		internal SpawnPool spawnPool;
		internal readonly List<Transform> spawned = new List<Transform>();
		internal readonly List<Transform> despawned = new List<Transform>();

		public PrefabPool(Transform prefab)
		{
			this.prefab = prefab;
		}

		public Transform SpawnNew()
		{
			Transform inst = UnityEngine.Object.Instantiate(prefab.gameObject).transform;
			inst.name = prefab.name;
			if (spawnPool != null) inst.parent = spawnPool.transform;
			spawned.Add(inst);
			inst.gameObject.SetActive(true);
			return inst;
		}

		// Makes the instances Spawn will hand out ahead of time (one, as nothing sets a larger count).
		public void PreloadInstances()
		{
			if (spawned.Count + despawned.Count > 0) return;
			Transform inst = SpawnNew();
			spawned.Remove(inst);
			inst.gameObject.SetActive(false);
			despawned.Add(inst);
		}

		internal Transform Spawn()
		{
			despawned.RemoveAll(t => t == null);
			if (despawned.Count == 0) return SpawnNew();
			Transform inst = despawned[0];
			despawned.RemoveAt(0);
			spawned.Add(inst);
			inst.gameObject.SetActive(true);
			return inst;
		}
	}

	public class SpawnPool : MonoBehaviour
	{
		// The pool's name in PoolManager.Pools; the GameObject's name when left empty.
		public string poolName = "";

		public readonly Dictionary<string, PrefabPool> prefabPools = new Dictionary<string, PrefabPool>();
		public readonly Dictionary<string, Transform> prefabs = new Dictionary<string, Transform>();
		readonly List<Transform> spawned = new List<Transform>();

		void Awake()
		{
			if (string.IsNullOrEmpty(poolName)) poolName = gameObject.name.Replace("Pool", "").Replace("(Clone)", "");
			PoolManager.Pools.Add(this);
		}

		void OnDestroy()
		{
			PoolManager.Pools.Forget(this);
		}

		public int Count { get { return spawned.Count; } }

		public Transform this[int index] { get { return spawned[index]; } }

		// An instance of the named prefab, as Spawn gives it.
		public Transform this[string prefabName] { get { return Spawn(prefabName); } }

		public PrefabPool CreatePrefabPool(Transform prefab)
		{
			PrefabPool pp;
			if (prefabPools.TryGetValue(prefab.name, out pp)) return pp;
			pp = new PrefabPool(prefab);
			pp.spawnPool = this;
			prefabPools[prefab.name] = pp;
			prefabs[prefab.name] = prefab;
			return pp;
		}

		public void AddPrefabPool(Transform prefab)
		{
			CreatePrefabPool(prefab);
		}

		// A prefab the pool was not given (scenes are not loaded here) is the blank prefab of that name that Resources gives:
		// a blank GameObject carrying the MonoBehaviour of the same name where one exists.
		public Transform Spawn(string prefabName)
		{
			PrefabPool pp;
			if (!prefabPools.TryGetValue(prefabName, out pp))
			{
				GameObject blank = (GameObject)Resources.Load(prefabName, typeof(GameObject));
				pp = CreatePrefabPool(blank.transform);
			}
			Transform inst = pp.Spawn();
			spawned.Add(inst);
			return inst;
		}

		public bool IsSpawned(Transform instance)
		{
			return instance != null && spawned.Contains(instance);
		}

		public void Despawn(Transform instance)
		{
			Despawn(instance, false);
		}

		// With reparent, the instance goes back under the pool's GameObject.
		public void Despawn(Transform instance, bool reparent)
		{
			if (instance == null || !spawned.Remove(instance)) return;
			foreach (PrefabPool pp in prefabPools.Values)
			{
				if (pp.spawned.Remove(instance))
				{
					pp.despawned.Add(instance);
					break;
				}
			}
			if (reparent) instance.parent = transform;
			instance.gameObject.SetActive(false);
		}

		public void DespawnAll()
		{
			foreach (Transform t in spawned.ToArray()) Despawn(t);
		}

		// Despawns the instances for which the test answers true.
		public void DespawnAll(Func<Transform, bool> test)
		{
			foreach (Transform t in spawned.ToArray())
				if (test(t)) Despawn(t);
		}

		// Takes in an instance made elsewhere; with despawn, it goes straight to the despawned ones.
		public void Attach(Transform instance, bool despawn)
		{
			if (instance == null || spawned.Contains(instance)) return;
			PrefabPool pp;
			if (!prefabPools.TryGetValue(instance.name, out pp)) pp = CreatePrefabPool(instance);
			instance.parent = transform;
			pp.spawned.Add(instance);
			spawned.Add(instance);
			if (despawn) Despawn(instance, true);
		}
	}
}
