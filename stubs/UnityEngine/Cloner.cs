// Unity engine stand-in: Instantiate's copy of a GameObject with its children and components. As in
// Unity, saved fields are copied (public and [SerializeField] ones of scripts, all of the engine's
// own components), and references to objects inside the copied tree point at the copy's objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    internal static class Cloner
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static GameObject Clone(GameObject source)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject clone = CopyTree(source, null, map);
            clone.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component) CopyFields((Component)pair.Key, (Component)pair.Value, map);
            }
            clone.isAsset = false;
            EngineHost.Activate(clone);
            return clone;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.isAsset = parent == null;
            if (parent != null) copy.transform.SetParent(parent, false);
            copy.SetActive(source.activeSelf);
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components)
            {
                if (!(c is Transform)) map[c] = copy.Attach(c.GetType());
            }
            Transform t = source.transform;
            copy.transform.localPos = t.localPos;
            copy.transform.localEuler = t.localEuler;
            copy.transform.scale = t.scale;
            for (int i = 0; i < t.childCount; i++)
            {
                CopyTree(t.GetChild(i).gameObject, copy.transform, map);
            }
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Transform) return;
            if (from is Behaviour) ((Behaviour)to).enabled = ((Behaviour)from).enabled;
            bool engine = from.GetType().Assembly == typeof(Object).Assembly;
            for (Type type = from.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo f in type.GetFields(Fields))
                {
                    // Public fields of any type count as saved here, including types Unity does
                    // not serialize, such as dictionaries; in Unity, such fields keep their
                    // initial value in the copy.
                    bool saved = engine || (f.IsPublic && !f.IsDefined(typeof(NonSerializedAttribute), false)) || f.IsDefined(typeof(SerializeField), false);
                    if (saved && !f.IsInitOnly) f.SetValue(to, Map(f.GetValue(from), map));
                }
            }
        }

        static object Map(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            if (!ReferenceEquals(o, null)) return map.ContainsKey(o) ? map[o] : o;
            if (value is UnityEvent)
            {
                UnityEvent copy = new UnityEvent();
                // Runtime listeners added with AddListener are copied and retargeted here, unlike
                // Unity, whose Instantiate keeps only persistent listeners.
                foreach (UnityAction call in ((UnityEvent)value).listeners)
                {
                    object target = Map(call.Target, map);
                    copy.AddListener(target == call.Target ? call : (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), target, call.Method));
                }
                return copy;
            }
            if (value is Array)
            {
                Array array = (Array)((Array)value).Clone();
                for (int i = 0; i < array.Length; i++) array.SetValue(Map(array.GetValue(i), map), i);
                return array;
            }
            if (value is IList && value.GetType().IsGenericType)
            {
                IList list = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in (IList)value) list.Add(Map(item, map));
                return list;
            }
            // Other values, including instances of plain serializable classes, are shared by
            // reference here, unlike Unity, which gives the copy its own instance.
            return value;
        }
    }
}
