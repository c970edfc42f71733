// Stand-in for Unity's GameObject: a named, tagged holder of components in a Transform hierarchy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal Transform transformField;
        internal bool activeField = true;
        internal bool isAsset;
        internal bool dontDestroyOnLoad;

        /// <summary>
        /// Any string is accepted as a tag here, while setting a tag that is not defined throws in
        /// Unity.
        /// </summary>
        public string tag = "Untagged";
        /// <summary>
        /// Any int is kept here, while Unity accepts only layers 0 to 31 and logs an error for
        /// others.
        /// </summary>
        public int layer;

        public GameObject(string name = "GameObject", params Type[] components)
        {
            this.name = name;
            isAsset = Engine.buildingAsset;
            bool rect = Array.IndexOf(components, typeof(RectTransform)) >= 0;
            transformField = rect ? new RectTransform() : new Transform();
            Attach(transformField);
            if (!isAsset)
            {
                Engine.objects.Add(this);
            }
            foreach (Type t in components)
            {
                if (t != typeof(RectTransform) && t != typeof(Transform))
                {
                    AddComponent(t);
                }
            }
        }

        public Transform transform
        {
            get { return transformField; }
        }

        public bool activeSelf
        {
            get { return activeField; }
        }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = transformField; !ReferenceEquals(t, null); t = t.parentField)
                {
                    if (!t.gameObjectField.activeField)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (activeField == value)
            {
                return;
            }
            activeField = value;
            Engine.RefreshTree(this);
        }

        internal void Attach(Component c)
        {
            c.gameObjectField = this;
            components.Add(c);
            Engine.Register(c);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            if (type == typeof(Transform))
            {
                return transformField;
            }
            if (type == typeof(RectTransform))
            {
                return MakeRectTransform();
            }
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type need in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                {
                    if (need != null && !need.IsAbstract && need != type && GetComponent(need) == null)
                    {
                        AddComponent(need);
                    }
                }
            }
            // There is no DisallowMultipleComponent check here, so a second such component is
            // added, whereas Unity refuses it, logs an error and returns null.
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            Engine.Activate(c);
            return c;
        }

        internal RectTransform MakeRectTransform()
        {
            if (transformField is RectTransform r)
            {
                return r;
            }
            var old = transformField;
            var rt = new RectTransform();
            rt.gameObjectField = this;
            rt.CopyFrom(old);
            rt.parentField = old.parentField;
            if (!ReferenceEquals(old.parentField, null))
            {
                var siblings = old.parentField.children;
                siblings[siblings.IndexOf(old)] = rt;
            }
            foreach (Transform child in old.children)
            {
                child.parentField = rt;
                rt.children.Add(child);
            }
            old.children.Clear();
            old.parentField = null;
            old.destroyed = true;
            components[components.IndexOf(old)] = rt;
            transformField = rt;
            Engine.Register(rt);
            return rt;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t && !c.destroyed)
                {
                    return t;
                }
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c) && !c.destroyed)
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (Component c in components)
            {
                if (c is T t && !c.destroyed)
                {
                    list.Add(t);
                }
            }
            return list.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            var list = new List<T>();
            Collect(this, list, false, true);
            return list.Count > 0 ? list[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            Collect(this, list, includeInactive, false);
            return list.ToArray();
        }

        static bool Collect<T>(GameObject go, List<T> list, bool includeInactive, bool first)
        {
            if (!includeInactive && !go.activeInHierarchy)
            {
                return false;
            }
            foreach (Component c in go.components)
            {
                if (c is T t && !c.destroyed)
                {
                    list.Add(t);
                    if (first)
                    {
                        return true;
                    }
                }
            }
            foreach (Transform child in go.transformField.children)
            {
                if (Collect(child.gameObjectField, list, includeInactive, first) && first)
                {
                    return true;
                }
            }
            return false;
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transformField; !ReferenceEquals(t, null); t = t.parentField)
            {
                if (!t.gameObjectField.activeInHierarchy)
                {
                    continue;
                }
                T found = t.gameObjectField.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default(T);
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.objects)
            {
                if (!go.destroyed && go.name == name && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return null;
        }

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Engine.objects)
            {
                if (!go.destroyed && go.tag == tag && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return null;
        }
    }
}
