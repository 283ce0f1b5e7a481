// Unity engine stand-in: a scene object with its components, its Transform and its active state.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        bool active = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            Transform t = new Transform();
            t.go = this;
            components.Add(t);
            EngineHost.objects.Add(this);
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        // An object under a root handed to Resources is an asset: it takes no part in the frames.
        internal bool inScene
        {
            get { return !destroyed && !transform.root.gameObject.isAsset; }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            // Deactivating an object calls no OnDisable here, unlike Unity, which calls it on
            // every enabled script under the object.
            active = value;
            if (value) EngineHost.Activate(this);
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
            }
            Component c = Attach(type);
            if (c is MonoBehaviour && inScene && activeInHierarchy) EngineHost.Awake((MonoBehaviour)c);
            return c;
        }

        internal Component Attach(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in EngineHost.objects.ToArray())
            {
                if (go.name == name && go.inScene && go.activeInHierarchy) return go;
            }
            return null;
        }
    }
}
