/*
 * Runs a PathologicalGames SpawnPool on a persistent "GameUIPool" object, so prefabs loaded from
 * Resources are spawned into and despawned back to per-prefab pools instead of being created and
 * destroyed each time. Instantiate maps a Resources path to a pool key (the loaded prefab's object
 * name) in hashName, building a PrefabPool the first time that path is used. AddToTemp registers a
 * pool from an existing transform instead. Destroy returns a spawned instance to its pool, and
 * DelayRecycle schedules that return through a time-sorted map that the per-frame callback
 * registered in the constructor drains.
 */
using PathologicalGames;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class ObjPoolMgr : Singleton<ObjPoolMgr>
    {
        GameObject gameObjPool;
        SpawnPool spawnPool;

        public ObjPoolMgr()
        {
            hashName = new Dictionary<string, string>();
            createGameObj();
            // Registers onExecute as a per-frame callback so that entries queued by DelayRecycle
            // are processed.
            MgrSingleton<PageMonoMgr>.instance.RegUpdate(onExecute);
        }

        void createGameObj()
        {
            gameObjPool = new GameObject("GameUIPool");
            gameObjPool.layer = LayerMask.NameToLayer("UI");
            // Keeps the pool root, and every pooled instance parented under it, alive across scene
            // loads.
            GameObject.DontDestroyOnLoad(gameObjPool);
            spawnPool = gameObjPool.AddComponent<SpawnPool>();
        }

        public void ClearPool()
        {
            // hashName keeps its old keys after this, but Instantiate also checks prefabPools, so
            // a path whose pool was lost here gets a new pool on its next use.
            GameObject.DestroyImmediate(spawnPool);
            spawnPool = gameObjPool.AddComponent<SpawnPool>();
            spawnPool.dontReparent = true;
        }

        /// <summary>
        /// Keys are absolute due times based on Time.time, so the earliest due entry sorts first.
        /// </summary>
        SortedDictionary<float, GameObject> delayRecycleMap = new SortedDictionary<float, GameObject>();
        public void DelayRecycle(GameObject obj, float time)
        {
            float timer = UnityEngine.Time.time + time;
            // Keys must be unique, so a clashing due time is bumped by 0.01 s until it is free;
            // two calls at time 10.0 with a delay of 2 give keys 12.00 and 12.01.
            while (delayRecycleMap.ContainsKey(timer))
                timer += 0.01f;
            delayRecycleMap.Add(timer, obj);
        }

        private void onExecute()
        {
            var position = delayRecycleMap.GetEnumerator();
            // Only the first, earliest entry is checked, so at most one object is recycled per
            // frame and any others that are due wait for later frames.
            if (position.MoveNext())
            {
                var f = position.Current;
                if (UnityEngine.Time.time >= f.Key)
                {
                    // Unity's null check also catches objects already destroyed elsewhere; their
                    // entry is simply removed.
                    if (f.Value != null)
                    {
                        f.Value.SetActive(false);
                        // This calls the class's own Destroy, which despawns the object only if
                        // this pool spawned it; otherwise it is just left deactivated.
                        Destroy(f.Value);
                    }
                    delayRecycleMap.Remove(f.Key);//移除已经回收的
                }
            }
        }

        void OnDestroy()
        {
        }

        /// <summary>
        /// 特效
        /// </summary>
        public GameObject InstantiateEffect(string prefabName)
        {
            return Instantiate(prefabName, null);
        }

         /// <summary>
         /// 实例化对象
         /// </summary>
        public GameObject InstantiateObj(string prefabName)
        {
            return Instantiate(prefabName, null);
        }

        /// <summary>
        /// 技能
        /// </summary>
        public GameObject InstantiateSkillCell(string prefabName)
        {
            return Instantiate(prefabName, null);
        }

        Dictionary<string, string> hashName;
        public GameObject Instantiate(string prefabName, Transform parent = null)
        {
            Transform tran = null;
            string name = null;

            if (hashName.ContainsKey(prefabName))
            {
                name = hashName[prefabName];
            }

            // A pool is built when the path has never been seen, or when its recorded key has no
            // pool in spawnPool, for example after ClearPool.
            if (name == null || !spawnPool.prefabPools.ContainsKey(name))
            {
                UnityEngine.Object obj_ins = Resources.Load(prefabName);
                if (obj_ins != null)
                {
                    tran = (obj_ins as GameObject).transform;
                }
                else
                {
                    Debug.LogError("ui prefab路径不存在:" + prefabName);
                    return null;
                }

                if (tran != null)
                {
                    PrefabPool prefabPool = new PrefabPool(tran);
                    // One instance is preloaded, up to 15000 may be live, FIFO reuse at the limit
                    // is off, and despawned instances are never culled.
                    prefabPool.preloadAmount = 1;
                    prefabPool.limitInstances = true;
                    prefabPool.limitFIFO = false;
                    prefabPool.limitAmount = 15000;
                    prefabPool.cullDespawned = false;
                    prefabPool.cullAbove = 0;
                    prefabPool.cullDelay = 180;
                    prefabPool.cullMaxPerPass = 5;
                    spawnPool.CreatePrefabPool(prefabPool);
                    // The key is the prefab object's name, so two paths whose prefabs share a name
                    // map to the same key.
                    hashName[prefabName] = tran.gameObject.name;
                }
                else
                {
                    Debug.LogError("GameObjPoolMgr:Instantiate 加载出错！ Prefab: " + prefabName);
                    return null;
                }
            }


            if (hashName.ContainsKey(prefabName))
            {
                tran = spawnPool.Spawn(hashName[prefabName], parent);
                if (tran != null)
                {
                    return tran.gameObject;
                }
            }

            // Reached when Spawn returns null for a registered key.
            Debug.LogError("GameObjPoolMgr:Instantiate 没有找到！ Prefab: " + prefabName);
            return null;
        }

        public void AddToTemp(string prefabName, Transform tran)
        {
            // A name that already has a live pool is left alone, so repeated calls are no-ops.
            if (hashName.ContainsKey(prefabName) && spawnPool.prefabPools.ContainsKey(hashName[prefabName]))
            {
                return;
            }

            // The pool's prefab is a deactivated clone parked under the pool root, which leaves
            // the caller's transform untouched; because it is an instantiated clone, Unity gives
            // it a "(Clone)" suffix, and that suffixed name becomes the key.
            tran = GameObject.Instantiate(tran.gameObject).transform;
            tran.gameObject.SetActive(false);
            tran.parent = gameObjPool.transform;

            if (tran != null)
            {
                PrefabPool prefabPool = new PrefabPool(tran);
                prefabPool.preloadAmount = 1;
                prefabPool.limitInstances = true;
                prefabPool.limitFIFO = false;
                prefabPool.limitAmount = 15000;
                prefabPool.cullDespawned = false;
                prefabPool.cullAbove = 0;
                prefabPool.cullDelay = 180;
                prefabPool.cullMaxPerPass = 5;
                spawnPool.CreatePrefabPool(prefabPool);
                hashName[prefabName] = tran.gameObject.name;
            }
            else
            {
                Debug.LogError("GameObjPoolMgr:Instantiate 加载出错！ Prefab: " + prefabName);
                return;
            }
        }

        public void Destroy(GameObject instance)
        {
            // Objects this pool did not spawn are ignored; they are neither deactivated nor
            // destroyed.
            if (spawnPool.IsSpawned(instance.transform))
            {
                instance.SetActive(false);
                instance.transform.parent = gameObjPool.transform;
                spawnPool.Despawn(instance.transform);
            }
        }

    }



}
