// Stand-in for the Unity engine: the player loop (messages by reflection, frames, destroys, log, drawings).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    internal static partial class Engine
    {
        // Every GameObject of every scene, in creation order (prefab assets are not here).
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly List<Object> s_DestroyQueue = new List<Object>();

        internal static readonly List<string> LogLines = new List<string>();
        internal static readonly List<UnityHost.Drawn> Drawings = new List<UnityHost.Drawn>();

        // ---- messages ----

        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_Methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();
        static readonly Type[] s_NoArgs = new Type[0];
        static readonly Type[] s_IntArg = new Type[] { typeof(int) };

        // The most derived declaration (public or not) of an instance method with that name and these parameters.
        static MethodInfo FindMessage(Type type, string name, Type[] args)
        {
            Dictionary<string, MethodInfo> byName;
            if (!s_Methods.TryGetValue(type, out byName))
            {
                byName = new Dictionary<string, MethodInfo>();
                s_Methods[type] = byName;
            }
            MethodInfo found;
            if (byName.TryGetValue(name, out found))
            {
                return found;
            }
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                    null, args, null);
                if (found != null)
                {
                    break;
                }
            }
            byName[name] = found;
            return found;
        }

        internal static bool HasMessage(Component c, string name)
        {
            return c is MonoBehaviour && FindMessage(c.GetType(), name, s_NoArgs) != null;
        }

        // Calls a message; an exception it throws is logged and the frame goes on.
        internal static void Send(Component c, string name)
        {
            Send(c, name, s_NoArgs, null);
        }

        internal static void Send(Component c, string name, Type[] argTypes, object[] args)
        {
            if (!(c is MonoBehaviour))
            {
                return;
            }
            MethodInfo m = FindMessage(c.GetType(), name, argTypes);
            if (m == null)
            {
                return;
            }
            try
            {
                // The return value is dropped, so a message declared as IEnumerator, such as a
                // coroutine Start, never runs its body here, while Unity starts it as a coroutine.
                m.Invoke(c, args);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException ?? e, c.GetType().Name + "." + name);
            }
        }

        internal static void SendAnimatorIK(Component c, int layer)
        {
            Send(c, "OnAnimatorIK", s_IntArg, new object[] { layer });
        }

        internal static void LogException(Exception e, string where)
        {
            string line = "Exception: " + e.GetType().Name + ": " + e.Message + " in " + where;
            LogLines.Add(line);
            Console.Error.WriteLine(line);
            Console.Error.WriteLine(e.StackTrace);
        }

        // ---- activity ----

        // Live: in a scene whose build is over (prefab assets and scenes being built get no message).
        internal static bool IsLive(GameObject go)
        {
            return go != null && !go.m_Destroyed && go.m_Scene != null && go.m_Scene.built;
        }

        // Brings one component's messages in line with its state: Awake once when its object is first
        // active in hierarchy, OnEnable / OnDisable when "enabled and active in hierarchy" changes.
        internal static void Reconcile(Component c)
        {
            if (!(c is MonoBehaviour) || c.m_Destroyed)
            {
                return;
            }
            GameObject go = c.m_GameObject;
            if (!IsLive(go))
            {
                return;
            }
            if (!c.m_Awoken && go.activeInHierarchy)
            {
                c.m_Awoken = true;
                Send(c, "Awake");
            }
            bool want = !c.m_Destroyed && IsLive(go) && go.activeInHierarchy && ((Behaviour)c).m_Enabled;
            if (want && !c.m_EnableSent)
            {
                c.m_EnableSent = true;
                Send(c, "OnEnable");
            }
            else if (!want && c.m_EnableSent)
            {
                c.m_EnableSent = false;
                Send(c, "OnDisable");
            }
        }

        internal static void Activate(GameObject go, bool recursive)
        {
            if (!IsLive(go))
            {
                return;
            }
            foreach (var c in go.m_Components.ToArray())
            {
                if (c.m_GameObject == go)
                {
                    Reconcile(c);
                }
            }
            if (recursive)
            {
                foreach (var child in go.transform.m_Children.ToArray())
                {
                    Activate(child.gameObject, true);
                }
            }
        }

        // ---- destroy ----

        internal static void QueueDestroy(Object obj)
        {
            // Destroying a Transform is silently ignored here; Unity refuses it too but logs an
            // error.
            if (ReferenceEquals(obj, null) || obj.m_Destroyed || obj is Transform)
            {
                return;
            }
            s_DestroyQueue.Add(obj);
        }

        internal static void ProcessDestroys()
        {
            while (s_DestroyQueue.Count > 0)
            {
                var batch = s_DestroyQueue.ToArray();
                s_DestroyQueue.Clear();
                foreach (var obj in batch)
                {
                    DestroyNow(obj);
                }
            }
            Objects.RemoveAll(go => go.m_Destroyed);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed)
            {
                return;
            }
            if (obj is GameObject)
            {
                var go = (GameObject)obj;
                SendDestroyMessages(go);
                MarkDestroyed(go);
                go.transform.SetParentRaw(null);
            }
            else if (obj is Component)
            {
                var c = (Component)obj;
                if (c.m_EnableSent)
                {
                    c.m_EnableSent = false;
                    Send(c, "OnDisable");
                }
                if (c.m_Awoken)
                {
                    Send(c, "OnDestroy");
                }
                c.m_Destroyed = true;
                if (c.m_GameObject != null)
                {
                    c.m_GameObject.m_Components.Remove(c);
                }
            }
            else
            {
                obj.m_Destroyed = true;
            }
        }

        static void SendDestroyMessages(GameObject go)
        {
            var comps = go.m_Components.ToArray();
            foreach (var c in comps)
            {
                if (c.m_EnableSent && !c.m_Destroyed)
                {
                    c.m_EnableSent = false;
                    Send(c, "OnDisable");
                }
            }
            foreach (var c in comps)
            {
                if (c.m_Awoken && !c.m_Destroyed)
                {
                    c.m_Awoken = false;
                    Send(c, "OnDestroy");
                }
            }
            foreach (var child in go.transform.m_Children.ToArray())
            {
                SendDestroyMessages(child.gameObject);
            }
        }

        static void MarkDestroyed(GameObject go)
        {
            go.m_Destroyed = true;
            foreach (var c in go.m_Components)
            {
                c.m_Destroyed = true;
            }
            foreach (var child in go.transform.m_Children)
            {
                MarkDestroyed(child.gameObject);
            }
        }

        // ---- the frame ----

        static List<MonoBehaviour> LiveBehaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (var go in Objects.ToArray())
            {
                if (!IsLive(go) || !go.activeInHierarchy)
                {
                    continue;
                }
                foreach (var c in go.m_Components)
                {
                    if (c is MonoBehaviour)
                    {
                        list.Add((MonoBehaviour)c);
                    }
                }
            }
            return list;
        }

        static bool Runs(MonoBehaviour b)
        {
            return !b.m_Destroyed && b.m_Enabled && IsLive(b.m_GameObject) && b.m_GameObject.activeInHierarchy;
        }

        static void StartIfNeeded(MonoBehaviour b)
        {
            if (!b.m_Started)
            {
                b.m_Started = true;
                Send(b, "Start");
            }
        }

        internal static void Frame()
        {
            Time.frameCount++;
            Time.time += Time.deltaTime;
            Drawings.Clear();

            SceneManager.FinishPendingLoads();

            // No FixedUpdate or physics step is sent in this frame, unlike Unity's player loop.
            foreach (var b in LiveBehaviours())
            {
                if (Runs(b))
                {
                    StartIfNeeded(b);
                }
            }
            foreach (var b in LiveBehaviours())
            {
                if (Runs(b))
                {
                    StartIfNeeded(b);
                    if (Runs(b))
                    {
                        Send(b, "Update");
                    }
                }
            }
            foreach (var b in LiveBehaviours())
            {
                if (Runs(b) && b.m_Started)
                {
                    Send(b, "LateUpdate");
                }
            }
            foreach (var b in LiveBehaviours())
            {
                if (Runs(b))
                {
                    // Unity calls OnDrawGizmos only while the editor draws its Scene view, never
                    // in the player loop; here it runs every frame, after LateUpdate, for each
                    // running behaviour.
                    Send(b, "OnDrawGizmos");
                }
            }
            ProcessDestroys();
            Input.EndFrame();
        }

        // ---- scenes ----

        internal static SceneData s_Building;

        // New objects go to the scene being built, else the active scene (an untitled one when none is loaded).
        internal static SceneData CurrentSceneForNewObjects()
        {
            if (s_Building != null)
            {
                return s_Building;
            }
            return SceneManager.ActiveOrUntitled();
        }

        // Unloads a scene at once: OnDisable / OnDestroy on its objects.
        internal static void UnloadScene(SceneData scene)
        {
            foreach (var go in Objects.ToArray())
            {
                if (go.m_Scene == scene && !go.m_Destroyed && go.transform.m_Parent == null)
                {
                    DestroyNow(go);
                }
            }
            foreach (var go in Objects)
            {
                if (go.m_Scene == scene)
                {
                    go.m_Destroyed = true;
                }
            }
            Objects.RemoveAll(go => go.m_Destroyed);
            scene.loaded = false;
        }

        internal static void ResetAll()
        {
            foreach (var scene in SceneManager.LoadedScenes())
            {
                try
                {
                    UnloadScene(scene);
                }
                catch (Exception)
                {
                }
            }
            Objects.Clear();
            s_DestroyQueue.Clear();
            s_Building = null;
            LogLines.Clear();
            Drawings.Clear();
            SceneManager.ResetAll();
            Resources.ResetCache();
            Input.ResetAll();
            Time.frameCount = 0;
            Time.time = 0f;
        }
    }
}
