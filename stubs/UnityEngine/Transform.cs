// Stands in for Unity's engine (UnityEngine): the hierarchy. A world position is the parent's world
// position plus the local one, with no scale or rotation in that sum.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentValue;

        public Vector3 localPosition { get; set; }

        public Quaternion localRotation { get; set; }

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get { return parentValue == null ? localPosition : parentValue.position + localPosition; }
            set { localPosition = parentValue == null ? value : value - parentValue.position; }
        }

        public Quaternion rotation
        {
            get { return parentValue == null ? localRotation : Quaternion.Euler(parentValue.rotation.eulerAngles + localRotation.eulerAngles); }
            set { localRotation = parentValue == null ? value : Quaternion.Euler(value.eulerAngles - parentValue.rotation.eulerAngles); }
        }

        /// <summary>Setting the parent keeps the world position.</summary>
        public Transform parent { get { return parentValue; } set { SetParent(value); } }

        public void SetParent(Transform p)
        {
            Attach(p, true);
            Host.Awaken(gameObject);
        }

        internal void Attach(Transform p, bool keepWorld)
        {
            Vector3 world = position;
            (parentValue == null ? Host.roots : parentValue.children).Remove(this);
            parentValue = p;
            (p == null ? Host.roots : p.children).Add(this);
            if (keepWorld) position = world;
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        /// <summary>
        /// Only a direct child's exact name matches in this stub; Unity's Find also takes a path
        /// such as "a/b".
        /// </summary>
        public Transform Find(string n) { return children.Find(c => c.name == n); }

        List<Transform> Siblings { get { return parentValue == null ? Host.roots : parentValue.children; } }

        public void SetAsLastSibling() { SetSiblingIndex(Siblings.Count - 1); }

        public void SetAsFirstSibling() { SetSiblingIndex(0); }

        public void SetSiblingIndex(int index)
        {
            Siblings.Remove(this);
            Siblings.Insert(index, this);
        }

        public void Rotate(float x, float y, float z)
        {
            localRotation = Quaternion.Euler(localRotation.eulerAngles + new Vector3(x, y, z));
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }
}
