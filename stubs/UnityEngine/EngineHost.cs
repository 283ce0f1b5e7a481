// Unity engine stand-in: the host's side, what the engine and the player's hands do. It runs the
// frame loop, delivers pointer events as Unity's EventSystem with a Physics2DRaycaster does, sets the
// accelerometer, hands assets to Resources and clears the world between runs. This is not a Unity
// API: the example and the tests drive the game through it alone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal struct PendingInvoke
        {
            public MonoBehaviour target;
            public string method;
            public float due;
        }

        struct PendingDestroy
        {
            public Object target;
            public float due;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        static readonly List<PendingDestroy> destroys = new List<PendingDestroy>();
        static readonly Dictionary<int, PointerEventData> pointers = new Dictionary<int, PointerEventData>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        internal static int frameCount;

        /// <summary>Destroys every object and forgets all state, for a new run.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            resources.Clear();
            destroys.Clear();
            pointers.Clear();
            // Unlike Unity, where PlayerPrefs persist between runs, a reset here empties them, so
            // the saved language and progress fall back to their defaults.
            PlayerPrefs.values.Clear();
            Input.acceleration = new Vector3(0, 0, -1);
            Input.mousePosition = Vector3.zero;
            Time.time = 0;
            frameCount = 0;
        }

        /// <summary>Hands Resources an asset under a path; a GameObject given here leaves the scene.</summary>
        public static void AddResource(string path, Object asset)
        {
            if (asset is GameObject) ((GameObject)asset).isAsset = true;
            resources[path] = asset;
        }

        /// <summary>Sets what the accelerometer reads, in units of gravity.</summary>
        public static void SetAcceleration(Vector3 acceleration)
        {
            Input.acceleration = acceleration;
        }

        /// <summary>Runs frames at a fixed step for the given time.</summary>
        public static void Run(float seconds, float step = 0.02f)
        {
            for (float t = 0; t < seconds - step / 2; t += step) Frame(step);
        }

        public static void Frame(float step = 0.02f)
        {
            Time.deltaTime = step;
            Time.time += step;
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.inScene || !go.activeInHierarchy) continue;
                foreach (Component c in go.components.ToArray())
                {
                    if (c is MonoBehaviour) live.Add((MonoBehaviour)c);
                }
            }
            foreach (MonoBehaviour mb in live)
            {
                if (!mb.started && mb.isActiveAndEnabled)
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
            }
            foreach (MonoBehaviour mb in live)
            {
                // FixedUpdate runs exactly once each frame here, after every Start, with the
                // frame's step as its time step. Unity runs it on its own fixed timestep, zero or
                // more times a frame.
                if (mb.started && mb.isActiveAndEnabled) Call(mb, "FixedUpdate");
            }
            foreach (GameObject go in objects.ToArray())
            {
                Rigidbody2D body = go.GetComponent<Rigidbody2D>();
                // Each Rigidbody2D is simulated once a frame by the frame's step. Unity steps 2D
                // physics on the fixed timestep instead.
                if (body != null && go.inScene && go.activeInHierarchy) body.Simulate(step);
            }
            foreach (MonoBehaviour mb in live)
            {
                if (mb.started && mb.isActiveAndEnabled) Call(mb, "Update");
            }
            foreach (PendingInvoke i in invokes.ToArray())
            {
                if (i.due > Time.time + step / 2 || !invokes.Remove(i)) continue;
                if (i.target != null) Call(i.target, i.method);
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.resumeAt <= Time.time + step / 2) Step(c);
            }
            foreach (PendingDestroy d in destroys.ToArray())
            {
                if (d.due > Time.time + step / 2) continue;
                destroys.Remove(d);
                DestroyNow(d.target);
            }
            frameCount++;
        }

        /// <summary>A tap: press and release on an object.</summary>
        public static void Tap(Object target)
        {
            Press(target);
            Release();
        }

        /// <summary>A pointer goes down on an object (a GameObject or one of its components), at its
        /// position or at a given world point on it.</summary>
        public static void Press(Object target, int pointer = 0, Vector2? at = null)
        {
            GameObject go = target is Component ? ((Component)target).gameObject : (GameObject)target;
            PointerEventData data = new PointerEventData { pointerId = pointer, position = at ?? (Vector2)go.transform.position, eligibleForClick = true };
            pointers[pointer] = data;
            Input.mousePosition = data.position;
            Input.downFrame = frameCount;
            if (!Hits(go)) return;
            data.pointerEnter = go;
            data.pointerPress = ExecuteHierarchy<IPointerDownHandler>(go, h => h.OnPointerDown(data)) ?? Handler<IPointerClickHandler>(go);
            data.pointerDrag = Handler<IDragHandler>(go);
        }

        /// <summary>A pressed pointer moves to a world point; a drag begins on its first move.</summary>
        public static void MoveTo(Vector2 point, int pointer = 0)
        {
            PointerEventData data = pointers[pointer];
            data.position = point;
            Input.mousePosition = point;
            if (data.pointerDrag == null) return;
            if (!data.dragging)
            {
                Execute<IBeginDragHandler>(data.pointerDrag, h => h.OnBeginDrag(data));
                data.dragging = true;
                if (data.pointerPress != data.pointerDrag)
                {
                    Execute<IPointerUpHandler>(data.pointerPress, h => h.OnPointerUp(data));
                    data.eligibleForClick = false;
                    data.pointerPress = null;
                }
            }
            Execute<IDragHandler>(data.pointerDrag, h => h.OnDrag(data));
        }

        /// <summary>A pointer goes up; where it did not drag, the object pressed gets the click. The
        /// object it went down on then gets the exit, as a lifted touch does.</summary>
        public static void Release(int pointer = 0)
        {
            PointerEventData data = pointers[pointer];
            pointers.Remove(pointer);
            Input.upFrame = frameCount;
            Execute<IPointerUpHandler>(data.pointerPress, h => h.OnPointerUp(data));
            if (data.eligibleForClick && !data.dragging) Execute<IPointerClickHandler>(data.pointerPress, h => h.OnPointerClick(data));
            if (data.dragging) Execute<IEndDragHandler>(data.pointerDrag, h => h.OnEndDrag(data));
            if (data.pointerEnter != null) ExecuteHierarchy<IPointerExitHandler>(data.pointerEnter, h => h.OnPointerExit(data));
        }

        /// <summary>A drag from an object along world points, one frame a point.</summary>
        public static void Drag(Object target, params Vector2[] path)
        {
            Press(target);
            foreach (Vector2 point in path)
            {
                MoveTo(point);
                Frame();
            }
            Release();
        }

        // A raycast reaches an active object whose Collider2D, where it has one, is enabled.
        static bool Hits(GameObject go)
        {
            Collider2D collider = go.GetComponent<Collider2D>();
            // Unity's Physics2DRaycaster only hits objects that have a Collider2D under the
            // pointer. Here the pressed object is hit even with no collider and wherever the
            // pointer is, and nothing in front of it can block it.
            return go.inScene && go.activeInHierarchy && (collider == null || collider.enabled);
        }

        static bool Handles<T>(Component c)
        {
            return c is T && (!(c is Behaviour) || ((Behaviour)c).isActiveAndEnabled);
        }

        static GameObject Handler<T>(GameObject go)
        {
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                foreach (Component c in t.gameObject.components)
                {
                    if (Handles<T>(c)) return t.gameObject;
                }
            }
            return null;
        }

        static GameObject ExecuteHierarchy<T>(GameObject go, Action<T> call)
        {
            GameObject handler = Handler<T>(go);
            Execute(handler, call);
            return handler;
        }

        static void Execute<T>(GameObject go, Action<T> call)
        {
            if (go == null) return;
            foreach (Component c in go.components.ToArray())
            {
                if (!Handles<T>(c)) continue;
                try
                {
                    call((T)(object)c);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        internal static void Awake(MonoBehaviour mb)
        {
            mb.awoken = true;
            Call(mb, "Awake");
            if (mb.enabled) Call(mb, "OnEnable");
        }

        // Runs Awake and OnEnable on the scripts of an object that has just come alive.
        internal static void Activate(GameObject go)
        {
            if (!go.inScene || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null) continue;
                if (!mb.awoken) Awake(mb);
                else if (mb.enabled) Call(mb, "OnEnable");
            }
            Transform t = go.transform;
            for (int i = 0; i < t.childCount; i++)
            {
                if (t.GetChild(i).gameObject.activeSelf) Activate(t.GetChild(i).gameObject);
            }
        }

        internal static MethodInfo Find(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            MethodInfo method;
            if (methods.TryGetValue(key, out method)) return method;
            for (Type t = type; t != null && method == null; t = t.BaseType)
            {
                method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            }
            return methods[key] = method;
        }

        // Calls a message by name, as Unity does; an exception is logged and the frame goes on.
        internal static void Call(MonoBehaviour mb, string name)
        {
            MethodInfo method = Find(mb.GetType(), name);
            if (method == null) return;
            try
            {
                object result = method.Invoke(mb, null);
                if (result is IEnumerator) mb.StartCoroutine((IEnumerator)result);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        internal static void Step(Coroutine c)
        {
            if (c.owner == null || !c.owner.gameObject.activeInHierarchy)
            {
                coroutines.Remove(c);
                return;
            }
            try
            {
                if (!c.routine.MoveNext())
                {
                    coroutines.Remove(c);
                    return;
                }
            }
            catch (Exception e)
            {
                coroutines.Remove(c);
                Debug.LogException(e);
                return;
            }
            WaitForSeconds wait = c.routine.Current as WaitForSeconds;
            c.resumeAt = Time.time + Mathf.Max(wait == null ? 0 : wait.seconds, Time.deltaTime * 0.75f);
        }

        internal static void ScheduleDestroy(Object target, float t)
        {
            destroys.Add(new PendingDestroy { target = target, due = Time.time + t });
        }

        static void DestroyNow(Object target)
        {
            if (target == null) return;
            Component component = target as Component;
            if (component != null)
            {
                component.destroyed = true;
                component.gameObject.components.Remove(component);
                return;
            }
            GameObject go = (GameObject)target;
            DestroyTree(go);
            go.transform.SetParent(null, false);
        }

        static void DestroyTree(GameObject go)
        {
            Transform t = go.transform;
            for (int i = 0; i < t.childCount; i++) DestroyTree(t.GetChild(i).gameObject);
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            objects.Remove(go);
        }
    }
}
