// Stand-in for Unity's UnityEngine.Transform and UnityEngine.RectTransform (engine not available here):
// hierarchy, sibling order and stored positions; world values follow the parents' translation, rotation and scale.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        [NonSerialized] internal Transform m_Parent;
        [NonSerialized] internal readonly List<Transform> m_Children = new List<Transform>();

        internal Vector3 m_LocalPosition = Vector3.zero;
        internal Quaternion m_LocalRotation = Quaternion.identity;
        internal Vector3 m_LocalScale = Vector3.one;

        // ---- hierarchy ----

        public Transform parent
        {
            get { return m_Parent; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.m_Parent != null)
                {
                    t = t.m_Parent;
                }
                return t;
            }
        }

        public int childCount
        {
            get { return m_Children.Count; }
        }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= m_Children.Count)
            {
                throw new UnityException("Transform child out of bounds");
            }
            return m_Children[index];
        }

        /// <summary>
        /// Walks a copy of the child list taken when the walk starts, so reparenting or destroying
        /// children inside a foreach does not shift or cut short the walk. Unity's enumerator reads
        /// the live children by index on each step.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return m_Children.ToArray().GetEnumerator();
        }

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == this)
            {
                return;
            }
            GameObject go = m_GameObject;
            bool was = go.activeInHierarchy;
            SetParentInternal(p, worldPositionStays);
            bool now = go.activeInHierarchy;
            if (!was && now)
            {
                EngineHost.Activate(go);
            }
            else if (was && !now)
            {
                EngineHost.Deactivate(go);
            }
        }

        internal void SetParentInternal(Transform p, bool worldPositionStays)
        {
            if (p != null && p.m_Destroyed)
            {
                p = null;
            }
            Vector3 wp = Vector3.zero;
            Quaternion wr = Quaternion.identity;
            Vector3 ws = Vector3.one;
            if (worldPositionStays)
            {
                wp = position;
                wr = rotation;
                ws = lossyScale;
            }
            if (m_Parent != null)
            {
                m_Parent.m_Children.Remove(this);
            }
            else
            {
                EngineHost.RemoveRoot(this);
            }
            m_Parent = p;
            if (p != null)
            {
                // Only a root can be outside the scene (a template or a copy being built).
                m_GameObject.m_Detached = false;
                p.m_Children.Add(this);
            }
            else if (!m_GameObject.m_Detached)
            {
                EngineHost.AddRoot(this);
            }
            if (worldPositionStays)
            {
                rotation = wr;
                position = wp;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                m_LocalScale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
            }
        }

        private static float Div(float a, float b)
        {
            return b == 0f ? a : a / b;
        }

        private List<Transform> Siblings()
        {
            return m_Parent != null ? m_Parent.m_Children : EngineHost.RootList(this);
        }

        public int GetSiblingIndex()
        {
            List<Transform> s = Siblings();
            return s == null ? 0 : s.IndexOf(this);
        }

        public void SetSiblingIndex(int index)
        {
            List<Transform> s = Siblings();
            if (s == null)
            {
                return;
            }
            s.Remove(this);
            if (index < 0)
            {
                index = 0;
            }
            if (index > s.Count)
            {
                index = s.Count;
            }
            s.Insert(index, this);
        }

        public void SetAsFirstSibling()
        {
            SetSiblingIndex(0);
        }

        public void SetAsLastSibling()
        {
            SetSiblingIndex(int.MaxValue);
        }

        // Children by name, inactive ones too; "a/b" walks down.
        public Transform Find(string n)
        {
            if (n == null)
            {
                return null;
            }
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0)
                {
                    continue;
                }
                Transform next = null;
                foreach (Transform c in t.m_Children)
                {
                    if (!c.m_Destroyed && c.m_GameObject.m_Name == part)
                    {
                        next = c;
                        break;
                    }
                }
                if (next == null)
                {
                    return null;
                }
                t = next;
            }
            return t;
        }

        public bool IsChildOf(Transform p)
        {
            for (Transform t = this; t != null; t = t.m_Parent)
            {
                if (t == p)
                {
                    return true;
                }
            }
            return false;
        }

        // ---- positions ----

        public Vector3 localPosition
        {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; }
        }

        public Quaternion localRotation
        {
            get { return m_LocalRotation; }
            set { m_LocalRotation = value; }
        }

        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return m_LocalRotation.eulerAngles; }
            set { m_LocalRotation = Quaternion.Euler(value); }
        }

        public Vector3 position
        {
            get { return m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition); }
            set { m_LocalPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
            set { m_LocalRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 lossyScale
        {
            get { return m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); }
        }

        public Vector3 right
        {
            get { return rotation * Vector3.right; }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 r = m_LocalRotation * Vector3.Scale(m_LocalScale, p) + m_LocalPosition;
            return m_Parent == null ? r : m_Parent.TransformPoint(r);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 local = m_Parent == null ? p : m_Parent.InverseTransformPoint(p);
            Vector3 v = Quaternion.Inverse(m_LocalRotation) * (local - m_LocalPosition);
            return new Vector3(Div(v.x, m_LocalScale.x), Div(v.y, m_LocalScale.y), Div(v.z, m_LocalScale.z));
        }

        public Vector3 TransformDirection(Vector3 d)
        {
            return rotation * d;
        }

        public void Rotate(Vector3 eulers)
        {
            Rotate(eulers, Space.Self);
        }

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self)
            {
                m_LocalRotation = m_LocalRotation * q;
            }
            else
            {
                rotation = q * rotation;
            }
        }

        public void Rotate(float x, float y, float z)
        {
            Rotate(new Vector3(x, y, z));
        }

        public void Rotate(Vector3 axis, float angle)
        {
            m_LocalRotation = m_LocalRotation * Quaternion.AngleAxis(angle, axis);
        }

        // Copies the stored values of another Transform (used when a Transform becomes a RectTransform).
        internal void TakeOver(Transform old)
        {
            m_LocalPosition = old.m_LocalPosition;
            m_LocalRotation = old.m_LocalRotation;
            m_LocalScale = old.m_LocalScale;
            m_Parent = old.m_Parent;
            m_Children.AddRange(old.m_Children);
            foreach (Transform c in m_Children)
            {
                c.m_Parent = this;
            }
            old.m_Children.Clear();
            List<Transform> s = m_Parent != null ? m_Parent.m_Children : EngineHost.RootList(old);
            if (s != null)
            {
                int i = s.IndexOf(old);
                if (i >= 0)
                {
                    s[i] = this;
                }
            }
        }
    }

    public enum Space
    {
        World,
        Self
    }

    public sealed class RectTransform : Transform
    {
        public enum Axis
        {
            Horizontal,
            Vertical
        }

        internal Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
        internal Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
        internal Vector2 m_SizeDelta = new Vector2(100f, 100f);
        internal Vector2 m_Pivot = new Vector2(0.5f, 0.5f);

        public Vector2 anchorMin
        {
            get { return m_AnchorMin; }
            set { m_AnchorMin = value; }
        }

        public Vector2 anchorMax
        {
            get { return m_AnchorMax; }
            set { m_AnchorMax = value; }
        }

        public Vector2 pivot
        {
            get { return m_Pivot; }
            set { m_Pivot = value; }
        }

        public Vector2 sizeDelta
        {
            get { return m_SizeDelta; }
            set { m_SizeDelta = value; }
        }

        // Stored in the local position (as if anchored at the parent's pivot).
        public Vector2 anchoredPosition
        {
            get { return new Vector2(m_LocalPosition.x, m_LocalPosition.y); }
            set { m_LocalPosition = new Vector3(value.x, value.y, m_LocalPosition.z); }
        }

        public Vector3 anchoredPosition3D
        {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; }
        }

        public Vector2 offsetMin
        {
            get { return anchoredPosition - Vector2.Scale(m_SizeDelta, m_Pivot); }
            set
            {
                Vector2 d = value - offsetMin;
                m_SizeDelta -= d;
                anchoredPosition += Vector2.Scale(d, Vector2.one - m_Pivot);
            }
        }

        public Vector2 offsetMax
        {
            get { return anchoredPosition + Vector2.Scale(m_SizeDelta, Vector2.one - m_Pivot); }
            set
            {
                Vector2 d = value - offsetMax;
                m_SizeDelta += d;
                anchoredPosition += Vector2.Scale(d, m_Pivot);
            }
        }

        public Rect rect
        {
            get
            {
                Vector2 size = m_SizeDelta;
                RectTransform p = m_Parent as RectTransform;
                if (p != null && m_AnchorMin != m_AnchorMax)
                {
                    Vector2 ps = p.rect.size;
                    size += Vector2.Scale(ps, m_AnchorMax - m_AnchorMin);
                }
                else if (m_AnchorMin != m_AnchorMax)
                {
                    size += Vector2.Scale(new Vector2(Screen.width, Screen.height), m_AnchorMax - m_AnchorMin);
                }
                return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
            }
        }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            int i = (int)axis;
            float current = rect.size[i];
            Vector2 sd = m_SizeDelta;
            sd[i] += size - current;
            m_SizeDelta = sd;
        }
    }
}
