// Stand-in for Unity's engine: the members that the game's scripts and the start call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        private readonly List<Transform> Children = new List<Transform>();
        private Transform Parent;

        public Vector3 localPosition { get; set; }

        public Quaternion localRotation { get; set; }

        public int childCount
        {
            get { return Children.Count; }
        }

        public Transform GetChild(int index)
        {
            return Children[index];
        }

        public void SetParent(Transform parent)
        {
            Parent?.Children.Remove(this);
            Parent = parent;
            parent?.Children.Add(this);
        }
    }
}
