// Stand-in for the Unity engine: UnityEngine.Object (null semantics, Instantiate, Destroy).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string m_Name;
        // Set once the object is destroyed: it then compares equal to null, as in Unity.
        internal bool m_Destroyed;

        public string name
        {
            get { return GetName(); }
            set { SetName(value); }
        }

        internal virtual string GetName() { return m_Name; }
        internal virtual void SetName(string value) { m_Name = value; }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.m_Destroyed;
        }

        public static implicit operator bool(Object exists)
        {
            return !IsNull(exists);
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = IsNull(x), yNull = IsNull(y);
            if (xNull || yNull)
            {
                return xNull && yNull;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (o == null && other != null && !(other is Object))
            {
                return false;
            }
            return this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return (name ?? string.Empty) + " (" + GetType().FullName + ")";
        }

        // ---- Instantiate ----

        public static Object Instantiate(Object original)
        {
            return Engine.Instantiate(original, null, false);
        }

        public static Object Instantiate(Object original, Transform parent)
        {
            return Engine.Instantiate(original, parent, true);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Engine.Instantiate(original, null, false);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Engine.Instantiate(original, parent, true);
        }

        // ---- Destroy (at the end of the frame) ----

        public static void Destroy(Object obj)
        {
            Engine.QueueDestroy(obj);
        }

        public static void DestroyObject(Object obj)
        {
            Engine.QueueDestroy(obj);
        }
    }

    // Instantiate's cloning: the whole hierarchy, its components and a copy of their fields.
    internal static partial class Engine
    {
        internal static Object Instantiate(Object original, Transform parent, bool hasParent)
        {
            if (ReferenceEquals(original, null) || original.m_Destroyed)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source;
            if (original is GameObject)
            {
                source = (GameObject)original;
            }
            else if (original is Component)
            {
                source = ((Component)original).gameObject;
            }
            else
            {
                return ClonePlainObject(original);
            }

            var map = new Dictionary<Object, Object>();
            var created = new List<GameObject>();
            GameObject clone = CloneStructure(source, map, created);
            foreach (var pair in map)
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    CopyFields(pair.Key, pair.Value, pair.Key.GetType(), typeof(Component), map, 0);
                }
            }
            clone.name = source.name + "(Clone)";

            SceneData scene = hasParent && parent != null && parent.gameObject.m_Scene != null
                ? parent.gameObject.m_Scene
                : CurrentSceneForNewObjects();
            foreach (var go in created)
            {
                go.m_Scene = scene;
                Objects.Add(go);
            }
            Transform t = clone.transform;
            if (hasParent && parent != null)
            {
                // Unity's default (instantiateInWorldSpace = false): the original's local pose under the new parent.
                t.SetLocalPose(source.transform.localPosition, source.transform.localRotation, source.transform.localScale);
                t.SetParentRaw(parent);
            }
            else
            {
                t.SetLocalPose(source.transform.position, source.transform.rotation, source.transform.localScale);
            }
            Activate(clone, true);

            if (original is Component)
            {
                return map[original];
            }
            return clone;
        }

        static Object ClonePlainObject(Object original)
        {
            var copy = (Object)Activator.CreateInstance(original.GetType(), true);
            CopyFields(original, copy, original.GetType(), typeof(Object), new Dictionary<Object, Object>(), 0);
            copy.name = original.name + "(Clone)";
            return copy;
        }

        static GameObject CloneStructure(GameObject source, Dictionary<Object, Object> map, List<GameObject> created)
        {
            var go = GameObject.CreateDetached(source.name);
            created.Add(go);
            go.m_Tag = source.m_Tag;
            go.m_ActiveSelf = source.m_ActiveSelf;
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (var c in source.m_Components)
            {
                if (c is Transform || c.m_Destroyed)
                {
                    continue;
                }
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                go.AttachRaw(cc);
                map[c] = cc;
            }
            foreach (var child in source.transform.m_Children)
            {
                if (child.gameObject.m_Destroyed)
                {
                    continue;
                }
                var childClone = CloneStructure(child.gameObject, map, created);
                childClone.transform.SetLocalPose(child.localPosition, child.localRotation, child.localScale);
                childClone.transform.SetParentRaw(go.transform);
            }
            return go;
        }

        // Copies the instance fields declared from 'type' up to (not including) 'stop'.
        static void CopyFields(object from, object to, Type type, Type stop, Dictionary<Object, Object> map, int depth)
        {
            for (Type t = type; t != null && t != stop; t = t.BaseType)
            {
                // Here every instance field is copied, including private ones and those marked
                // [NonSerialized], while Unity's clone carries over only serialized fields, so
                // other fields keep their initial values.
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (typeof(Delegate).IsAssignableFrom(f.FieldType))
                    {
                        continue;
                    }
                    f.SetValue(to, CloneValue(f.GetValue(from), map, depth));
                }
            }
        }

        static object CloneValue(object v, Dictionary<Object, Object> map, int depth)
        {
            if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum)
            {
                return v;
            }
            if (v is Object)
            {
                Object mapped;
                if (map.TryGetValue((Object)v, out mapped))
                {
                    return mapped;
                }
                // A referenced Material gets its own copy here, while Unity leaves a reference to
                // an object outside the cloned hierarchy pointing at that same object.
                if (v is Material)
                {
                    return new Material((Material)v);
                }
                return v;
            }
            if (depth > 10)
            {
                return v;
            }
            Type type = v.GetType();
            if (v is Array)
            {
                var a = (Array)v;
                var copy = (Array)a.Clone();
                if (a.Rank == 1 && !type.GetElementType().IsPrimitive)
                {
                    for (int i = 0; i < a.Length; i++)
                    {
                        copy.SetValue(CloneValue(a.GetValue(i), map, depth + 1), i);
                    }
                }
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (var item in (IList)v)
                {
                    list.Add(CloneValue(item, map, depth + 1));
                }
                return list;
            }
            // Dictionaries are copied entry by entry here, while Unity does not serialize them, so
            // a Unity clone keeps whatever its field initializer made.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                var dict = (IDictionary)Activator.CreateInstance(type);
                foreach (DictionaryEntry e in (IDictionary)v)
                {
                    dict[e.Key] = CloneValue(e.Value, map, depth + 1);
                }
                return dict;
            }
            if (!type.IsValueType && type.IsDefined(typeof(SerializableAttribute), false) && type.GetConstructor(Type.EmptyTypes) != null)
            {
                var copy = Activator.CreateInstance(type);
                CopyFields(v, copy, type, typeof(object), map, depth + 1);
                return copy;
            }
            return v;
        }
    }
}
