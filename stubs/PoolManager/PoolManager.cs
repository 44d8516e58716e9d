// Stand-in for PathologicalGames' PoolManager (PoolManager, SpawnPool, PrefabPool): a working pool of prefab instances built on Instantiate and SetActive.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public static class PoolManager
    {
        public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
    }

    /// <summary>
    /// The SpawnPools by name. Each SpawnPool adds itself when it wakes and leaves when destroyed.
    /// </summary>
    public class SpawnPoolsDict
    {
        private readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

        public SpawnPool this[string poolName]
        {
            get
            {
                SpawnPool pool;
                if (!pools.TryGetValue(poolName, out pool) || pool == null)
                    throw new KeyNotFoundException("No SpawnPool named '" + poolName + "': a GameObject with a SpawnPool of that name must be in the scene.");
                return pool;
            }
        }

        public bool ContainsKey(string poolName)
        {
            SpawnPool pool;
            return pools.TryGetValue(poolName, out pool) && pool != null;
        }

        internal void Add(SpawnPool pool)
        {
            pools[pool.poolName] = pool;
        }

        internal void Remove(SpawnPool pool)
        {
            SpawnPool current;
            if (pools.TryGetValue(pool.poolName, out current) && ReferenceEquals(current, pool))
                pools.Remove(pool.poolName);
        }
    }

    /// <summary>
    /// A group of prefab pools. Its name (poolName, by default the GameObject's name) is its key in
    /// PoolManager.Pools. Spawned instances are parented under the pool's transform unless a parent
    /// is given (or dontReparent is set); despawned ones are deactivated and kept for reuse.
    /// </summary>
    public class SpawnPool : MonoBehaviour
    {
        public string poolName = string.Empty;

        public bool dontReparent;

        /// <summary>Prefab pools listed for this SpawnPool; CreatePrefabPool makes them usable.</summary>
        public List<PrefabPool> _perPrefabPoolOptions = new List<PrefabPool>();

        /// <summary>The usable prefab pools, by prefab name.</summary>
        public readonly Dictionary<string, PrefabPool> prefabPools = new Dictionary<string, PrefabPool>();

        private void Awake()
        {
            if (string.IsNullOrEmpty(poolName))
                poolName = gameObject.name;
            PoolManager.Pools.Add(this);
        }

        private void OnDestroy()
        {
            PoolManager.Pools.Remove(this);
        }

        public PrefabPool GetPrefabPool(Transform prefab)
        {
            if (prefab == null)
                return null;
            foreach (var pool in prefabPools.Values)
            {
                if (pool.prefab == prefab)
                    return pool;
            }
            return null;
        }

        /// <summary>
        /// Makes the prefab pool usable under its prefab's name and preloads its instances. A prefab
        /// already pooled keeps its first pool.
        /// </summary>
        public void CreatePrefabPool(PrefabPool prefabPool)
        {
            if (prefabPool == null || prefabPool.prefab == null)
                throw new ArgumentException("CreatePrefabPool needs a PrefabPool with a prefab.");
            if (GetPrefabPool(prefabPool.prefab) != null || prefabPools.ContainsKey(prefabPool.prefab.name))
                return;
            prefabPool.spawnPool = this;
            prefabPools.Add(prefabPool.prefab.name, prefabPool);
            prefabPool.Preload();
        }

        public Transform Spawn(string prefabName)
        {
            return Spawn(prefabName, null);
        }

        public Transform Spawn(string prefabName, Transform parent)
        {
            PrefabPool pool;
            if (!prefabPools.TryGetValue(prefabName, out pool))
            {
                Debug.LogError("SpawnPool " + poolName + ": no prefab pool for '" + prefabName + "'");
                return null;
            }
            Transform instance = pool.SpawnInstance();
            if (instance == null)
                return null;
            if (parent != null)
                instance.SetParent(parent, false);
            else if (!dontReparent)
                instance.SetParent(transform, false);
            instance.gameObject.SetActive(true);
            return instance;
        }

        public bool IsSpawned(Transform instance)
        {
            if (instance == null)
                return false;
            foreach (var pool in prefabPools.Values)
            {
                if (pool.spawned.Contains(instance))
                    return true;
            }
            return false;
        }

        public void Despawn(Transform instance)
        {
            if (instance == null)
                return;
            foreach (var pool in prefabPools.Values)
            {
                if (pool.DespawnInstance(instance))
                {
                    instance.gameObject.SetActive(false);
                    if (!dontReparent)
                        instance.SetParent(transform, false);
                    return;
                }
            }
            Debug.LogWarning("SpawnPool " + poolName + ": " + instance.name + " was not spawned by this pool");
        }
    }

    /// <summary>
    /// The instances of one prefab. limitInstances caps the live ones at limitAmount: past it a spawn
    /// gives null, or with limitFIFO reuses the oldest spawned instance.
    /// </summary>
    public class PrefabPool
    {
        public Transform prefab;
        public int preloadAmount = 1;
        public bool limitInstances;
        public int limitAmount = 100;
        public bool limitFIFO;
        public bool cullDespawned;
        public int cullAbove = 50;
        public int cullDelay = 60;
        public int cullMaxPerPass = 5;

        internal SpawnPool spawnPool;
        internal readonly List<Transform> spawned = new List<Transform>();
        private readonly List<Transform> despawned = new List<Transform>();

        public PrefabPool(Transform prefab)
        {
            this.prefab = prefab;
        }

        private int TotalCount
        {
            get { return spawned.Count + despawned.Count; }
        }

        internal void Preload()
        {
            Prune();
            while (TotalCount < preloadAmount && !(limitInstances && TotalCount >= limitAmount))
            {
                Transform instance = NewInstance();
                instance.gameObject.SetActive(false);
                despawned.Add(instance);
            }
        }

        internal Transform SpawnInstance()
        {
            Prune();
            Transform instance;
            if (despawned.Count > 0)
            {
                instance = despawned[0];
                despawned.RemoveAt(0);
            }
            else if (limitInstances && TotalCount >= limitAmount)
            {
                if (!limitFIFO || spawned.Count == 0)
                    return null;
                instance = spawned[0];
                spawned.RemoveAt(0);
                instance.gameObject.SetActive(false);
            }
            else
            {
                instance = NewInstance();
            }
            spawned.Add(instance);
            return instance;
        }

        internal bool DespawnInstance(Transform instance)
        {
            if (!spawned.Remove(instance))
                return false;
            despawned.Add(instance);
            return true;
        }

        /// <summary>Instances destroyed by their users are no longer the pool's.</summary>
        private void Prune()
        {
            spawned.RemoveAll(t => t == null);
            despawned.RemoveAll(t => t == null);
        }

        private Transform NewInstance()
        {
            return UnityEngine.Object.Instantiate(prefab.gameObject, spawnPool.transform).transform;
        }
    }
}
