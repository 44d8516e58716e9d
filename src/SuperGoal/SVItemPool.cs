/*
 * Reuses clones of one prototype under a container. _slotHolder keeps every clone ever made, while
 * _pool is the free list; callers mark a bar in use by giving it a non-negative uniIdx, and
 * restoreSlot hides it and frees it again.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class SVItemPool<T> where T : SVItemBarBase
    {
        private const int _DEF_UNI_IDX = -1;
        private GameObject _itemProto;
        private RectTransform _containerRT;
        private LinkedList<T> _pool = new LinkedList<T>();
        private List<T> _slotHolder = new List<T>();

        public SVItemPool(GameObject proto, RectTransform containerRT)
        {
            _itemProto = proto;
            _containerRT = containerRT;
        }
        private T _addSlot()
        {
            if (_itemProto == null || _containerRT == null)
            {
                return null;
            }
            GameObject obj = GameObject.Instantiate(_itemProto);
            // Activating the clone lets its Awake run, so slot.trans is set before addToParent
            // uses it. The bar is then hidden until it is bound.
            obj.SetActive(true);
            T slot = obj.GetComponent<T>();
            if (slot == null)
            {
                slot = obj.AddComponent<T>();
            }
            slot.uniIdx = _DEF_UNI_IDX;
            common.addToParent(slot.trans, _containerRT);
            obj.SetActive(false);
            _pool.AddLast(slot);

            _slotHolder.Add(slot);
            return slot;
        }
        public void prepareSlots(int nCount)
        {
            // Counts every bar created, in use or free: asking for 10 when 6 exist makes 4 more,
            // and asking for fewer makes none.
            int nTmpCount = nCount - _slotHolder.Count;
            if (nTmpCount > 0)
            {
                for (int i = 0; i < nTmpCount; i++)
                {
                    _addSlot();
                }
            }
        }

        public T getSlot()
        {
            T newSlot = null;
            if (_pool.Count > 0)
            {
                newSlot = _pool.First.Value;
            }
            else
            {
                newSlot = _addSlot();
            }
            // Works in both branches, because _addSlot also appends the new bar to the free list.
            _pool.RemoveFirst();
            return newSlot;
        }
        public void restoreSlot(T itemBar)
        {
            // Free bars carry -1 and are skipped, so restoring a bar twice, or restoreAllSlots
            // over free bars, never puts duplicates in the free list.
            if (itemBar.uniIdx >= 0)
            {
                itemBar.uniIdx = _DEF_UNI_IDX;
                _pool.AddLast(itemBar);
                itemBar.obj.SetActive(false);
            }
        }
        public void restoreAllSlots()
        {
            for (int i = 0, iMax = _slotHolder.Count; i < iMax; i++)
            {
                restoreSlot(_slotHolder[i]);
            }
        }
    }
}
