// Unity engine stand-in: position, rotation and scale in a hierarchy. World values go through the
// parents' position, z rotation and scale, which is all a 2D game needs.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();
        internal Vector3 localPos;
        internal Vector3 localEuler;
        internal Vector3 scale = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        public Transform root
        {
            get { return parentTransform == null ? this : parentTransform.root; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position;
            Vector3 euler = eulerAngles;
            Vector3 lossy = lossyScale;
            bool wasLive = gameObject.inScene && gameObject.activeInHierarchy;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = p;
            if (p != null) p.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                eulerAngles = euler;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                scale = new Vector3(Div(lossy.x, ps.x), Div(lossy.y, ps.y), Div(lossy.z, ps.z));
            }
            if (!wasLive) EngineHost.Activate(gameObject);
        }

        static float Div(float a, float b)
        {
            return b == 0 ? a : a / b;
        }

        public Vector3 localPosition
        {
            get { return localPos; }
            set { localPos = value; }
        }

        public Vector3 localScale
        {
            get { return scale; }
            set { scale = value; }
        }

        public Vector3 lossyScale
        {
            get
            {
                if (parentTransform == null) return scale;
                Vector3 p = parentTransform.lossyScale;
                return new Vector3(p.x * scale.x, p.y * scale.y, p.z * scale.z);
            }
        }

        public Vector3 localEulerAngles
        {
            get { return Normalize(localEuler); }
            set { localEuler = value; }
        }

        public Vector3 eulerAngles
        {
            // All three parent angles are added to the local ones here, and the setter subtracts
            // them. Unity composes rotations as quaternions instead. So these world angles match
            // Unity only when every rotation in the chain is about z alone.
            get { return Normalize(parentTransform == null ? localEuler : parentTransform.eulerAngles + localEuler); }
            set { localEuler = parentTransform == null ? value : value - parentTransform.eulerAngles; }
        }

        public Quaternion rotation
        {
            get { return Quaternion.Euler(eulerAngles); }
            set { eulerAngles = value.eulerAngles; }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPos : parentTransform.TransformPoint(localPos); }
            set { localPos = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale;
            float a = eulerAngles.z * Mathf.Deg2Rad;
            float x = p.x * s.x, y = p.y * s.y;
            Vector3 o = position;
            return new Vector3(o.x + x * Mathf.Cos(a) - y * Mathf.Sin(a), o.y + x * Mathf.Sin(a) + y * Mathf.Cos(a), o.z + p.z * s.z);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale;
            float a = -eulerAngles.z * Mathf.Deg2Rad;
            Vector3 o = position;
            float x = p.x - o.x, y = p.y - o.y;
            return new Vector3(Div(x * Mathf.Cos(a) - y * Mathf.Sin(a), s.x), Div(x * Mathf.Sin(a) + y * Mathf.Cos(a), s.y), Div(p.z - o.z, s.z));
        }

        static Vector3 Normalize(Vector3 v)
        {
            return new Vector3(Mathf.Repeat(v.x, 360f), Mathf.Repeat(v.y, 360f), Mathf.Repeat(v.z, 360f));
        }
    }
}
