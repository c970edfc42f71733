// Stand-in for Unity's player loop: the host's handle that runs frames, messages, coroutines and scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static float FrameTime = 1f / 30f;
        public static readonly List<string> Errors = new List<string>();
        public static readonly List<string> Logs = new List<string>();
        public static event Action<string> ErrorLogged;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool buildingAsset;
        static readonly List<Component> updatables = new List<Component>();
        internal static readonly List<Collider> colliders = new List<Collider>();
        internal static readonly List<Rigidbody> bodies = new List<Rigidbody>();
        static readonly List<Component> pending = new List<Component>();
        static int deferDepth;
        static readonly List<Coroutine> routines = new List<Coroutine>();
        static int eofPass;
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<KeyValuePair<Object, float>> destroyTimers = new List<KeyValuePair<Object, float>>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        internal static int pendingScene = -1;
        internal static AsyncOperation pendingAsync;

        sealed class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float at;
            public float repeat;
            public bool cancelled;
        }

        public static IEnumerable<GameObject> SceneObjects
        {
            get
            {
                foreach (GameObject go in objects.ToArray())
                {
                    if (!go.destroyed)
                    {
                        yield return go;
                    }
                }
            }
        }

        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.destroyed && ReferenceEquals(go.transformField.parentField, null))
                {
                    DestroyNow(go);
                }
            }
            foreach (GameObject go in objects)
            {
                MarkDestroyed(go);
            }
            foreach (GameObject go in prefabs.Values)
            {
                foreach (GameObject g in Tree(go))
                {
                    MarkDestroyed(g);
                }
            }
            objects.Clear();
            updatables.Clear();
            colliders.Clear();
            bodies.Clear();
            pending.Clear();
            deferDepth = 0;
            buildingAsset = false;
            routines.Clear();
            invokes.Clear();
            destroyTimers.Clear();
            destroyQueue.Clear();
            scenes.Clear();
            prefabs.Clear();
            pendingScene = -1;
            pendingAsync = null;
            PhysicsWorld.Reset();
            Time.Reset();
            Errors.Clear();
            Logs.Clear();
            PlayerPrefs.Reload();
            Advertisements.Advertisement.Reset();
        }

        static void MarkDestroyed(GameObject go)
        {
            foreach (Component c in go.components)
            {
                c.destroyed = true;
            }
            go.destroyed = true;
        }

        public static void RegisterScene(int index, Action build)
        {
            scenes[index] = build;
        }

        internal static bool HasScene(int index)
        {
            return scenes.ContainsKey(index);
        }

        public static GameObject RegisterPrefab(string path, Action<GameObject> build)
        {
            bool old = buildingAsset;
            buildingAsset = true;
            GameObject root;
            try
            {
                root = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
                build(root);
            }
            finally
            {
                buildingAsset = old;
            }
            prefabs[path.ToLowerInvariant()] = root;
            return root;
        }

        internal static GameObject FindPrefab(string path)
        {
            GameObject go;
            prefabs.TryGetValue(path.ToLowerInvariant(), out go);
            return go;
        }

        public static void Run(float seconds)
        {
            double end = Time.unscaled + seconds - 1e-6;
            while (Time.unscaled < end)
            {
                Step();
            }
        }

        public static void Step()
        {
            Time.BeginFrame(FrameTime);
            Prune();
            foreach (Component c in updatables.ToArray())
            {
                if (!c.started && c.enabledCalled && !c.destroyed)
                {
                    c.started = true;
                    if (c.messages.Start != null)
                    {
                        object r = Call(c, c.messages.Start, null);
                        if (r is IEnumerator e && c is MonoBehaviour mb)
                        {
                            mb.StartCoroutine(e);
                        }
                    }
                }
            }
            // FixedUpdate runs exactly once per Step, followed by one physics step of
            // Time.deltaTime. Unity instead runs FixedUpdate zero or more times per frame on its
            // own fixed timestep.
            if (Time.timeScale > 0f)
            {
                Phase(m => m.FixedUpdate);
                PhysicsWorld.Step(Time.deltaTime);
            }
            Phase(m => m.Update);
            RunTimers();
            RunRoutines();
            Phase(m => m.LateUpdate);
            EndOfFrame();
        }

        static void Phase(Func<Messages, MethodInfo> pick)
        {
            foreach (Component c in updatables.ToArray())
            {
                MethodInfo m = pick(c.messages);
                if (m != null && c.started && c.enabledCalled && !c.destroyed)
                {
                    Call(c, m, null);
                }
            }
        }

        static void Prune()
        {
            objects.RemoveAll(o => o.destroyed);
            updatables.RemoveAll(c => c.destroyed);
            colliders.RemoveAll(c => c.destroyed);
            bodies.RemoveAll(c => c.destroyed);
        }

        static void EndOfFrame()
        {
            int pass = ++eofPass;
            foreach (Coroutine co in routines.ToArray())
            {
                if (!co.done && co.wait == Coroutine.Wait.EndOfFrame && co.yieldPass < pass)
                {
                    Advance(co);
                }
            }
            routines.RemoveAll(co => co.done);
            while (destroyQueue.Count > 0)
            {
                Object[] list = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (Object o in list)
                {
                    DestroyNow(o);
                }
            }
            // An async load finishes all at once at the end of the first frame that finds
            // activation allowed, so progress jumps from 0.9 to 1. Unity loads in the background,
            // with progress rising gradually.
            if (pendingAsync != null && pendingAsync.allowSceneActivation)
            {
                AsyncOperation op = pendingAsync;
                pendingAsync = null;
                LoadNow(op.sceneIndex);
                op.Complete();
            }
            if (pendingScene >= 0)
            {
                int index = pendingScene;
                pendingScene = -1;
                LoadNow(index);
            }
            PlayerPrefs.FlushIfDirty();
        }

        static void LoadNow(int index)
        {
            Action build;
            if (!scenes.TryGetValue(index, out build))
            {
                Debug.LogError("Scene with build index " + index + " couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.destroyed && ReferenceEquals(go.transformField.parentField, null) && !go.dontDestroyOnLoad)
                {
                    DestroyNow(go);
                }
            }
            Prune();
            BeginDefer();
            try
            {
                build();
            }
            catch (Exception e)
            {
                ReportException(e);
            }
            finally
            {
                EndDefer();
            }
        }

        internal static void BeginDefer()
        {
            deferDepth++;
        }

        internal static void EndDefer()
        {
            if (--deferDepth > 0)
            {
                return;
            }
            Component[] list = pending.ToArray();
            pending.Clear();
            foreach (Component c in list)
            {
                c.deferred = false;
            }
            foreach (Component c in list)
            {
                Refresh(c);
            }
        }

        internal static void Register(Component c)
        {
            if (c.gameObjectField.isAsset)
            {
                return;
            }
            c.messages = Messages.For(c.GetType());
            if (deferDepth > 0)
            {
                c.deferred = true;
                pending.Add(c);
            }
            if (c.messages.Frame)
            {
                updatables.Add(c);
            }
            if (c is Collider col)
            {
                colliders.Add(col);
            }
            if (c is Rigidbody body)
            {
                bodies.Add(body);
            }
        }

        internal static void Activate(Component c)
        {
            if (!c.deferred)
            {
                Refresh(c);
            }
        }

        internal static void Refresh(Component c)
        {
            if (c.deferred || c.destroyed || c.gameObjectField.isAsset)
            {
                return;
            }
            Messages m = c.messages;
            bool active = c.gameObjectField.activeInHierarchy;
            if (active && !c.awoken)
            {
                c.awoken = true;
                if (m.Awake != null)
                {
                    Call(c, m.Awake, null);
                    if (c.destroyed)
                    {
                        return;
                    }
                    active = c.gameObjectField.activeInHierarchy;
                }
            }
            if (!c.awoken)
            {
                return;
            }
            bool on = active && c.IsOn;
            if (on && !c.enabledCalled)
            {
                c.enabledCalled = true;
                if (m.OnEnable != null)
                {
                    Call(c, m.OnEnable, null);
                }
            }
            else if (!on && c.enabledCalled)
            {
                c.enabledCalled = false;
                if (m.OnDisable != null)
                {
                    Call(c, m.OnDisable, null);
                }
            }
            if (!active && c is MonoBehaviour mb && mb.routines.Count > 0)
            {
                mb.StopAllCoroutines();
            }
        }

        internal static void RefreshTree(GameObject go)
        {
            if (go.isAsset || go.destroyed)
            {
                return;
            }
            foreach (Component c in go.components.ToArray())
            {
                Refresh(c);
            }
            foreach (Transform child in go.transformField.children.ToArray())
            {
                RefreshTree(child.gameObjectField);
            }
        }

        internal static object Call(Component c, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(c, args);
            }
            catch (TargetInvocationException e)
            {
                ReportException(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                ReportException(e);
            }
            return null;
        }

        /// <summary>
        /// The trace is cut to the first four lines that are not System.Reflection frames, whereas
        /// Unity's Debug.LogException logs the full stack trace.
        /// </summary>
        internal static void ReportException(Exception e)
        {
            string text = e.GetType().Name + ": " + e.Message;
            if (e.StackTrace != null)
            {
                int kept = 0;
                foreach (string line in e.StackTrace.Split('\n'))
                {
                    if (kept < 4 && !line.TrimStart().StartsWith("at System.Reflection."))
                    {
                        text += "\n" + line.TrimEnd();
                        kept++;
                    }
                }
            }
            ReportError(text);
        }

        internal static void ReportError(string text)
        {
            Errors.Add(text);
            if (ErrorLogged != null)
            {
                ErrorLogged(text);
            }
        }

        internal static IEnumerable<Object> FindAll(Type type)
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy)
                {
                    continue;
                }
                if (type.IsInstanceOfType(go))
                {
                    yield return go;
                }
                foreach (Component c in go.components.ToArray())
                {
                    if (!c.destroyed && type.IsInstanceOfType(c))
                    {
                        yield return c;
                    }
                }
            }
        }

        internal static IEnumerable<GameObject> Tree(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transformField.children.ToArray())
            {
                foreach (GameObject g in Tree(child.gameObjectField))
                {
                    yield return g;
                }
            }
        }

        internal static void QueueDestroy(Object obj, float t)
        {
            if (t > 0f)
            {
                destroyTimers.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
            }
            else
            {
                destroyQueue.Add(obj);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            if (obj is GameObject go)
            {
                var all = new List<GameObject>(Tree(go));
                if (!go.isAsset)
                {
                    foreach (GameObject g in all)
                    {
                        foreach (Component c in g.components.ToArray())
                        {
                            Disable(c);
                        }
                    }
                    foreach (GameObject g in all)
                    {
                        foreach (Component c in g.components.ToArray())
                        {
                            Kill(c);
                        }
                    }
                }
                foreach (GameObject g in all)
                {
                    MarkDestroyed(g);
                }
                Transform parent = go.transformField.parentField;
                if (!ReferenceEquals(parent, null))
                {
                    parent.children.Remove(go.transformField);
                }
            }
            else if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not allowed.");
            }
            else if (obj is Component comp)
            {
                if (!comp.gameObjectField.isAsset)
                {
                    Disable(comp);
                    Kill(comp);
                }
                comp.destroyed = true;
                comp.gameObjectField.components.Remove(comp);
            }
            else
            {
                obj.destroyed = true;
            }
        }

        static void Disable(Component c)
        {
            if (c.enabledCalled)
            {
                c.enabledCalled = false;
                if (c.messages.OnDisable != null)
                {
                    Call(c, c.messages.OnDisable, null);
                }
            }
        }

        static void Kill(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                mb.StopAllCoroutines();
            }
            if (c.awoken && !c.destroyed && c.messages.OnDestroy != null)
            {
                Call(c, c.messages.OnDestroy, null);
            }
            c.destroyed = true;
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine();
            co.owner = owner;
            co.routine = routine;
            owner.routines.Add(co);
            routines.Add(co);
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            object y;
            try
            {
                if (!co.routine.MoveNext())
                {
                    co.Stop();
                    return;
                }
                y = co.routine.Current;
            }
            catch (Exception e)
            {
                ReportException(e);
                co.Stop();
                return;
            }
            if (co.done)
            {
                return;
            }
            co.yieldFrame = Time.frameCount;
            co.yieldPass = eofPass;
            co.waitFor = null;
            if (y is WaitForSeconds w)
            {
                co.wait = Coroutine.Wait.Time;
                co.resumeAt = Time.time + w.seconds;
            }
            else if (y is WaitForEndOfFrame)
            {
                co.wait = Coroutine.Wait.EndOfFrame;
            }
            else if (y is Coroutine || y is AsyncOperation)
            {
                co.wait = Coroutine.Wait.Other;
                co.waitFor = y;
            }
            else if (y is IEnumerator e)
            {
                co.wait = Coroutine.Wait.Other;
                co.waitFor = StartRoutine(co.owner, e);
            }
            else
            {
                // Any yielded value not handled above resumes one frame later, after Update; for
                // WaitForFixedUpdate, Unity instead resumes right after the physics step.
                co.wait = Coroutine.Wait.NextFrame;
            }
        }

        static void RunRoutines()
        {
            foreach (Coroutine co in routines.ToArray())
            {
                if (co.done)
                {
                    continue;
                }
                if (co.owner.destroyed)
                {
                    co.Stop();
                    continue;
                }
                bool due;
                switch (co.wait)
                {
                    case Coroutine.Wait.NextFrame:
                        due = co.yieldFrame < Time.frameCount;
                        break;
                    case Coroutine.Wait.Time:
                        due = co.yieldFrame < Time.frameCount && Time.time >= co.resumeAt;
                        break;
                    case Coroutine.Wait.Other:
                        due = co.waitFor is Coroutine other ? other.done : ((AsyncOperation)co.waitFor).isDone;
                        break;
                    default:
                        due = false;
                        break;
                }
                if (due)
                {
                    Advance(co);
                }
            }
            routines.RemoveAll(co => co.done);
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            var inv = new Invocation();
            inv.owner = owner;
            inv.method = method;
            inv.at = Time.time + time;
            inv.repeat = repeat;
            invokes.Add(inv);
        }

        static void RunTimers()
        {
            for (int i = destroyTimers.Count - 1; i >= 0; i--)
            {
                if (Time.time >= destroyTimers[i].Value)
                {
                    destroyQueue.Add(destroyTimers[i].Key);
                    destroyTimers.RemoveAt(i);
                }
            }
            foreach (Invocation inv in invokes.ToArray())
            {
                if (inv.cancelled || inv.owner.destroyed)
                {
                    inv.cancelled = true;
                    continue;
                }
                if (Time.time < inv.at)
                {
                    continue;
                }
                if (inv.repeat > 0f)
                {
                    inv.at += inv.repeat;
                }
                else
                {
                    inv.cancelled = true;
                }
                MethodInfo m = Messages.Find(inv.owner.GetType(), inv.method, null);
                if (m == null)
                {
                    Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
                    inv.cancelled = true;
                    continue;
                }
                Call(inv.owner, m, null);
            }
            invokes.RemoveAll(inv => inv.cancelled);
        }
    }

    internal sealed class Messages
    {
        static readonly Dictionary<Type, Messages> cache = new Dictionary<Type, Messages>();
        public MethodInfo Awake;
        public MethodInfo OnEnable;
        public MethodInfo Start;
        public MethodInfo Update;
        public MethodInfo FixedUpdate;
        public MethodInfo LateUpdate;
        public MethodInfo OnDisable;
        public MethodInfo OnDestroy;
        public MethodInfo OnTriggerEnter;
        public MethodInfo OnTriggerStay;
        public MethodInfo OnTriggerExit;
        public MethodInfo OnCollisionEnter;
        public bool Frame;
        public bool Contact;

        public static Messages For(Type t)
        {
            Messages m;
            if (cache.TryGetValue(t, out m))
            {
                return m;
            }
            m = new Messages();
            m.Awake = Find(t, "Awake", null);
            m.OnEnable = Find(t, "OnEnable", null);
            m.Start = Find(t, "Start", null);
            m.Update = Find(t, "Update", null);
            m.FixedUpdate = Find(t, "FixedUpdate", null);
            m.LateUpdate = Find(t, "LateUpdate", null);
            m.OnDisable = Find(t, "OnDisable", null);
            m.OnDestroy = Find(t, "OnDestroy", null);
            m.OnTriggerEnter = Find(t, "OnTriggerEnter", typeof(Collider));
            m.OnTriggerStay = Find(t, "OnTriggerStay", typeof(Collider));
            m.OnTriggerExit = Find(t, "OnTriggerExit", typeof(Collider));
            m.OnCollisionEnter = Find(t, "OnCollisionEnter", typeof(Collision));
            m.Frame = m.Start != null || m.Update != null || m.FixedUpdate != null || m.LateUpdate != null;
            m.Contact = m.OnTriggerEnter != null || m.OnTriggerStay != null || m.OnTriggerExit != null || m.OnCollisionEnter != null;
            cache[t] = m;
            return m;
        }

        public static MethodInfo Find(Type t, string name, Type arg)
        {
            const BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type k = t; k != null && k != typeof(MonoBehaviour) && k != typeof(Behaviour) && k != typeof(Component); k = k.BaseType)
            {
                MethodInfo fallback = null;
                foreach (MethodInfo m in k.GetMethods(flags))
                {
                    if (m.Name != name || m.IsAbstract || m.IsGenericMethodDefinition)
                    {
                        continue;
                    }
                    ParameterInfo[] ps = m.GetParameters();
                    // A same-named method whose single parameter has another type is passed over
                    // silently here; Unity logs a script error naming the parameter type the
                    // message needs.
                    if (arg != null && ps.Length == 1 && ps[0].ParameterType.IsAssignableFrom(arg))
                    {
                        return m;
                    }
                    if (ps.Length == 0)
                    {
                        fallback = m;
                    }
                }
                if (fallback != null)
                {
                    return fallback;
                }
            }
            return null;
        }
    }
}
