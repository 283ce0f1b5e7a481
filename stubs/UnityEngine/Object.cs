// Unity engine stand-in: the base of every engine object, with Unity's "fake null" (a destroyed
// object compares equal to null), Instantiate and Destroy.
namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return this == other as Object && (other is Object || other == null);
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public override string ToString()
        {
            // Unity returns the name followed by the type in parentheses; this stub returns the
            // name alone.
            return name;
        }

        public static Object Instantiate(Object original)
        {
            if (original == null) throw new System.ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
            GameObject clone = Cloner.Clone(source);
            if (original is Component) return clone.GetComponent(original.GetType());
            return clone;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (obj == null) return;
            EngineHost.ScheduleDestroy(obj, t);
        }
    }
}
