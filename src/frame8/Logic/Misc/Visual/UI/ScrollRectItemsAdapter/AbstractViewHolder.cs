using UnityEngine;
using UnityEngine.UI;

namespace frame8.Logic.Misc.Visual.UI.ScrollRectItemsAdapter
{
    public abstract class AbstractViewHolder
    {
        public RectTransform root;

        /// <summary>Gets/sets the item index</summary>
        public virtual int itemIndex { get; set; }

        /// <param name="rootPrefab">The ViewsHolder's <see cref="root"/> will be set to this instance of <paramref name="rootPrefab"/></param>
        public virtual void Init(RectTransform rootPrefab, int itemIndex, bool activateRootGameObject = true, bool callCollectViews = true)
        {
            // Forwards to the GameObject overload, so a subclass only needs to override that one.
            Init(rootPrefab.gameObject, itemIndex, activateRootGameObject, callCollectViews);
        }

        /// <param name="rootPrefabGO">The ViewsHolder's <see cref="root"/> will be set to the <see cref="RectTransform"/> component of this instance of <paramref name="rootPrefabGO"/></param>
        public virtual void Init(GameObject rootPrefabGO, int itemIndex, bool activateRootGameObject = true, bool callCollectViews = true)
        {
            // root is the new clone, not the prefab. The prefab's root must have a RectTransform,
            // or the cast yields null and the next step throws.
            root = Object.Instantiate(rootPrefabGO).transform as RectTransform;

            // Passing false leaves the clone in the active state it inherited from the prefab.
            if (activateRootGameObject)
                root.gameObject.SetActive(true);
            // itemIndex is set before CollectViews, so overrides can read it there.
            this.itemIndex = itemIndex;

            if (callCollectViews)
                CollectViews();
        }
        
        public virtual void CollectViews() { }

        public virtual void MarkForRebuild()
        {
            // Unity's bool test on root is false when it is unassigned or destroyed. In that case
            // the call does nothing.
            if (root)
                LayoutRebuilder.MarkLayoutForRebuild(root);
        }

        protected AbstractViewHolder()
        {
        }
    }
}
