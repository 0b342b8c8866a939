// Stand-in for Unity's Transform and RectTransform: a hierarchy with local position and scale
// (rotation is always identity in this game).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        [NonSerialized] internal Transform parentTransform;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 localPosition_;
        internal Vector3 localScale_ = Vector3.one;

        public Transform parent { get { return parentTransform; } }

        public Transform root { get { Transform t = this; while (t.parentTransform != null) t = t.parentTransform; return t; } }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        public Vector3 localPosition { get { return localPosition_; } set { localPosition_ = value; } }

        public Vector3 localScale { get { return localScale_; } set { localScale_ = value; } }

        /// <summary>
        /// Rotation is fixed at identity in this stub and the setter ignores its value, whereas
        /// Unity's Transform stores the rotation it is given.
        /// </summary>
        public Quaternion rotation { get { return Quaternion.identity; } set { } }

        public Vector3 lossyScale
        {
            get { return parentTransform == null ? localScale_ : Vector3.Scale(parentTransform.lossyScale, localScale_); }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition_ : parentTransform.TransformPoint(localPosition_); }
            set { localPosition_ = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }

        public Vector3 TransformPoint(Vector3 local) { return position + Vector3.Scale(lossyScale, local); }

        public Vector3 InverseTransformPoint(Vector3 world)
        {
            Vector3 s = lossyScale;
            Vector3 d = world - position;
            return new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
        }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (newParent == parentTransform) return;
            Vector3 world = position;
            bool was = gameObject.activeInHierarchy;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            if (worldPositionStays) position = world;
            StandIn.Host.Reparented(gameObject, was);
        }

        public void SetAsFirstSibling()
        {
            // A root transform is left as it is in this stub, while Unity moves a root object to
            // the front of the scene's root objects.
            if (parentTransform == null) return;
            parentTransform.children.Remove(this);
            parentTransform.children.Insert(0, this);
        }

        internal virtual void CopyLocal(Transform from)
        {
            localPosition_ = from.localPosition_;
            localScale_ = from.localScale_;
        }
    }

    public class RectTransform : Transform
    {
        internal Vector2 sizeDelta_ = new Vector2(100, 100);
        internal Vector2 pivot_ = new Vector2(0.5f, 0.5f);

        public Vector2 sizeDelta { get { return sizeDelta_; } set { sizeDelta_ = value; } }

        public Vector2 pivot { get { return pivot_; } set { pivot_ = value; } }

        /// <summary>Anchors are taken as one point, so the anchored position is the local position.</summary>
        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition_.x, localPosition_.y); }
            set { localPosition_ = new Vector3(value.x, value.y, localPosition_.z); }
        }

        /// <summary>
        /// Unity builds rect from the anchors as well as sizeDelta; this stub has no anchors, so
        /// the rect is sizeDelta placed around the pivot, e.g. size 200x100 with pivot (0.5, 0.5)
        /// gives x -100, y -50.
        /// </summary>
        public Rect rect { get { return new Rect(-pivot_.x * sizeDelta_.x, -pivot_.y * sizeDelta_.y, sizeDelta_.x, sizeDelta_.y); } }

        internal override void CopyLocal(Transform from)
        {
            base.CopyLocal(from);
            if (from is RectTransform r)
            {
                sizeDelta_ = r.sizeDelta_;
                pivot_ = r.pivot_;
            }
        }
    }
}
