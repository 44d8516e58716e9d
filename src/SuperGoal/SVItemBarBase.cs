/*
 * Base for pooled list bars. Awake caches the GameObject and Transform, so trans and obj stay null
 * until it runs, and overrides must call base.Awake to keep them set.
 */
using UnityEngine;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class SVItemBarBase : MonoBehaviour
    {
        private int _uniIdx;
        protected Transform _trans;
        protected GameObject _obj;

        /// <summary>
        /// 唯一uniIdx
        /// </summary>
        public int uniIdx { get => _uniIdx; set => _uniIdx = value; }
        public Transform trans => _trans;
        public GameObject obj => _obj;
        protected virtual void Awake()
        {
            _obj = gameObject;
            _trans = transform;
        }
    }
}
