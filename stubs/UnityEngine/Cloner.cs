// Stand-in for Unity's Instantiate: deep copy of a hierarchy with the fields Unity would serialize.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal sealed class Cloner
    {
        const BindingFlags Fields = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly Assembly Stand = typeof(Object).Assembly;
        static readonly Dictionary<Type, bool> plainTypes = new Dictionary<Type, bool>();
        readonly Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
        readonly List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();

        /// <summary>
        /// Unity can instantiate any Object, such as a ScriptableObject or a Material; here only
        /// GameObjects and Components are accepted, and anything else throws ArgumentException.
        /// </summary>
        internal static Object Clone(Object original, Transform parent, bool placed, Vector3 position, Quaternion rotation)
        {
            if (ReferenceEquals(original, null) || original.destroyed)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject;
            if (original is Component comp)
            {
                source = comp.gameObjectField;
            }
            if (source == null)
            {
                throw new ArgumentException("Only GameObjects and Components can be instantiated here.");
            }
            var cloner = new Cloner();
            Engine.BeginDefer();
            try
            {
                GameObject copy = cloner.CopyTree(source);
                foreach (KeyValuePair<Component, Component> pair in cloner.pairs)
                {
                    cloner.CopyFields(pair.Key, pair.Value);
                }
                copy.name = source.name + "(Clone)";
                Transform t = copy.transformField;
                if (!ReferenceEquals(parent, null))
                {
                    t.SetParent(parent, false);
                }
                if (placed)
                {
                    t.position = position;
                    t.rotation = rotation;
                }
                else if (ReferenceEquals(parent, null))
                {
                    t.position = source.transformField.position;
                    t.rotation = source.transformField.rotation;
                }
                return (Object)cloner.map[original];
            }
            finally
            {
                Engine.EndDefer();
            }
        }

        GameObject CopyTree(GameObject source)
        {
            Type[] types = source.transformField is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes;
            var copy = new GameObject(source.name, types);
            map[source] = copy;
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.activeField = source.activeField;
            Transform st = source.transformField;
            Transform ct = copy.transformField;
            ct.CopyFrom(st);
            if (st is RectTransform sr)
            {
                var cr = (RectTransform)ct;
                cr.sizeDelta = sr.sizeDelta;
                cr.pivot = sr.pivot;
            }
            map[st] = ct;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed)
                {
                    continue;
                }
                var made = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(made);
                map[c] = made;
                pairs.Add(new KeyValuePair<Component, Component>(c, made));
            }
            foreach (Transform child in st.children)
            {
                GameObject cc = CopyTree(child.gameObjectField);
                cc.transformField.parentField = ct;
                ct.children.Add(cc.transformField);
            }
            return copy;
        }

        void CopyFields(Component from, Component to)
        {
            if (from is Behaviour fb)
            {
                ((Behaviour)to).enabledField = fb.enabledField;
            }
            for (Type k = from.GetType(); k != typeof(MonoBehaviour) && k != typeof(Behaviour) && k != typeof(Component); k = k.BaseType)
            {
                bool all = k.Assembly == Stand;
                foreach (FieldInfo f in k.GetFields(Fields))
                {
                    if (all || Serialized(f))
                    {
                        f.SetValue(to, Copy(f.GetValue(from), all));
                    }
                }
            }
        }

        static bool Serialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false))
            {
                return false;
            }
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false))
            {
                return false;
            }
            return SerializableType(f.FieldType);
        }

        static bool SerializableType(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t))
            {
                return true;
            }
            if (t.IsArray)
            {
                return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && SerializableType(t.GetElementType());
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                return SerializableType(t.GetGenericArguments()[0]);
            }
            if (t.Assembly == Stand)
            {
                return true;
            }
            return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && !t.IsGenericType
                && !t.IsInterface && t.Assembly != typeof(object).Assembly && !typeof(Delegate).IsAssignableFrom(t);
        }

        object Copy(object value, bool all)
        {
            // A null field stays null here, while Unity's serializer turns a null field of a plain
            // [Serializable] class into a new default instance.
            if (value == null)
            {
                return null;
            }
            if (value is Object o)
            {
                object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            Type t = value.GetType();
            if (t.IsPrimitive || t.IsEnum || value is string || value is Delegate || value is Type)
            {
                return value;
            }
            if (t.IsValueType)
            {
                return t.Assembly == Stand || t.IsDefined(typeof(SerializableAttribute), false) ? CopyObject(value, t, all || t.Assembly == Stand) : value;
            }
            // Because map remembers each copied object, two fields that share one [Serializable]
            // object still share one copy, and cycles end. Unity's default serializer copies such
            // objects inline per field, so that sharing is lost.
            object done;
            if (map.TryGetValue(value, out done))
            {
                return done;
            }
            if (value is Array array)
            {
                Array copy = Array.CreateInstance(t.GetElementType(), array.Length);
                map[value] = copy;
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(Copy(array.GetValue(i), all), i);
                }
                return copy;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(t);
                map[value] = list;
                foreach (object item in (IList)value)
                {
                    list.Add(Copy(item, all));
                }
                return list;
            }
            if (t.Assembly == Stand || (t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly))
            {
                return CopyObject(value, t, all || t.Assembly == Stand);
            }
            return value;
        }

        object CopyObject(object value, Type t, bool all)
        {
            object copy;
            if (t.IsValueType)
            {
                if (Plain(t))
                {
                    return value;
                }
                copy = value;
            }
            else
            {
                copy = t.GetConstructor(Type.EmptyTypes) == null ? RuntimeHelpers.GetUninitializedObject(t) : Activator.CreateInstance(t);
                map[value] = copy;
            }
            for (Type k = t; k != null && k != typeof(object) && k != typeof(ValueType); k = k.BaseType)
            {
                bool levelAll = all || k.Assembly == Stand;
                foreach (FieldInfo f in k.GetFields(Fields))
                {
                    if (levelAll || Serialized(f))
                    {
                        // Nesting has no depth limit here; Unity's serializer stops at ten levels
                        // of nested serializable classes.
                        f.SetValue(copy, Copy(f.GetValue(value), levelAll));
                    }
                }
            }
            return copy;
        }

        static bool Plain(Type t)
        {
            bool plain;
            if (plainTypes.TryGetValue(t, out plain))
            {
                return plain;
            }
            plain = true;
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!f.FieldType.IsPrimitive && !f.FieldType.IsEnum && !(f.FieldType.IsValueType && Plain(f.FieldType)))
                {
                    plain = false;
                }
            }
            plainTypes[t] = plain;
            return plain;
        }
    }
}
