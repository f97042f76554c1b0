// Stand-in for the Unity engine: GameObject (components, activity, tags, Find).
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal string m_Tag = "Untagged";
        // The scene the object lives in; null for a prefab asset (no messages, not found by Find).
        internal SceneData m_Scene;
        Transform m_Transform;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        GameObject(string name, bool register)
        {
            this.name = name;
            m_Transform = new Transform();
            AttachRaw(m_Transform);
            if (register)
            {
                m_Scene = Engine.CurrentSceneForNewObjects();
                Engine.Objects.Add(this);
            }
        }

        // An object in no scene: prefab assets and clones under construction.
        internal static GameObject CreateDetached(string name)
        {
            return new GameObject(name, false);
        }

        internal void AttachRaw(Component c)
        {
            c.m_GameObject = this;
            m_Components.Add(c);
        }

        public Transform transform
        {
            get { return m_Transform; }
        }

        /// <summary>
        /// Here any string is accepted and null becomes "Untagged", while Unity rejects a tag that
        /// is not defined in its tag manager.
        /// </summary>
        public string tag
        {
            get { return m_Tag; }
            set { m_Tag = value ?? "Untagged"; }
        }

        public Scene scene
        {
            get { return new Scene(m_Scene); }
        }

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                {
                    if (!t.gameObject.m_ActiveSelf)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value)
            {
                return;
            }
            m_ActiveSelf = value;
            Engine.Activate(this, true);
        }

        // ---- components ----

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform) || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
            {
                throw new ArgumentException("AddComponent: cannot add a component of type " + componentType);
            }
            var c = (Component)Activator.CreateInstance(componentType, true);
            AttachRaw(c);
            Engine.Reconcile(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (var c in m_Components)
            {
                if (c is T)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        // By type name, as Unity's string form; null when there is no such type or component (e.g. "Halo").
        public Component GetComponent(string type)
        {
            foreach (var c in m_Components)
            {
                for (Type t = c.GetType(); t != null && t != typeof(Object); t = t.BaseType)
                {
                    if (t.Name == type)
                    {
                        return c;
                    }
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            var result = new List<T>();
            foreach (var c in m_Components)
            {
                if (c is T)
                {
                    result.Add((T)(object)c);
                }
            }
            return result.ToArray();
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (!t.gameObject.activeInHierarchy)
                {
                    continue;
                }
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var result = new List<T>();
            CollectInChildren(this, includeInactive, result);
            return result.ToArray();
        }

        static void CollectInChildren<T>(GameObject go, bool includeInactive, List<T> result)
        {
            if (!includeInactive && !go.activeInHierarchy)
            {
                return;
            }
            foreach (var c in go.m_Components)
            {
                if (c is T)
                {
                    result.Add((T)(object)c);
                }
            }
            foreach (var child in go.m_Transform.m_Children)
            {
                CollectInChildren(child.gameObject, includeInactive, result);
            }
        }

        // ---- finding ----

        // An active object of a loaded scene by name, or by a path "a/b" (a leading "/" anchors at the root).
        public static GameObject Find(string name)
        {
            if (name == null)
            {
                return null;
            }
            string[] parts = name.Split('/');
            bool rooted = name.StartsWith("/");
            var path = new List<string>();
            foreach (var p in parts)
            {
                if (p.Length > 0)
                {
                    path.Add(p);
                }
            }
            if (path.Count == 0)
            {
                return null;
            }
            foreach (var go in Engine.Objects)
            {
                if (go.m_Destroyed || go.m_Scene == null || !go.m_Scene.loaded || !go.activeInHierarchy)
                {
                    continue;
                }
                if (MatchesPath(go.transform, path, rooted))
                {
                    return go;
                }
            }
            return null;
        }

        static bool MatchesPath(Transform t, List<string> path, bool rooted)
        {
            for (int i = path.Count - 1; i >= 0; i--)
            {
                if (t == null || t.gameObject.name != path[i])
                {
                    return false;
                }
                t = t.m_Parent;
            }
            return !rooted || t == null;
        }

        /// <summary>
        /// A tag that no object carries gives null in this stub, unlike Unity, which throws for a
        /// tag that is not defined in its tag manager.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (var go in Engine.Objects)
            {
                if (!go.m_Destroyed && go.m_Scene != null && go.m_Scene.loaded && go.activeInHierarchy && go.m_Tag == tag)
                {
                    return go;
                }
            }
            return null;
        }
    }
}
