// Stand-in for the Unity engine: scenes (registered by the host, built in code), SceneManager, AsyncOperation.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine
{
    /// <summary>
    /// Only isDone is kept here; Unity's AsyncOperation also has progress, priority,
    /// allowSceneActivation and a completed event, none of which exist in this stub.
    /// </summary>
    public class AsyncOperation
    {
        internal bool m_Done;

        public bool isDone
        {
            get { return m_Done; }
        }
    }

    // One loaded instance of a scene.
    internal sealed class SceneData
    {
        internal string name;
        internal string path;
        internal bool built;
        internal bool loaded = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }

    /// <summary>
    /// Unlike Unity's Scene, this stub has no buildIndex, isLoaded, IsValid or GetRootGameObjects,
    /// only name and path.
    /// </summary>
    public struct Scene
    {
        readonly SceneData m_Data;

        internal Scene(SceneData data)
        {
            m_Data = data;
        }

        public string name
        {
            get { return m_Data == null ? null : m_Data.name; }
        }

        public string path
        {
            get { return m_Data == null ? null : m_Data.path; }
        }

        public static bool operator ==(Scene lhs, Scene rhs)
        {
            return lhs.m_Data == rhs.m_Data;
        }

        public static bool operator !=(Scene lhs, Scene rhs)
        {
            return lhs.m_Data != rhs.m_Data;
        }

        public override bool Equals(object other)
        {
            return other is Scene && ((Scene)other).m_Data == m_Data;
        }

        public override int GetHashCode()
        {
            return m_Data == null ? 0 : m_Data.GetHashCode();
        }
    }

    public static class SceneManager
    {
        sealed class Registered
        {
            internal string name;
            internal string path;
            internal Action build;
        }

        sealed class Pending
        {
            internal Registered scene;
            internal LoadSceneMode mode;
            internal AsyncOperation op;
        }

        static readonly List<Registered> s_Registered = new List<Registered>();
        static readonly List<Pending> s_Pending = new List<Pending>();
        static readonly List<SceneData> s_Loaded = new List<SceneData>();
        static SceneData s_Active;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return new Scene(s_Active);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return LoadSceneAsync(sceneName, LoadSceneMode.Single);
        }

        // Matches a registered scene by name, by path, or by path without "Assets/" and ".unity"; done at the next frame.
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            Registered found = null;
            foreach (var r in s_Registered)
            {
                if (r.name == sceneName || r.path == sceneName || Bare(r.path) == Bare(sceneName))
                {
                    found = r;
                    break;
                }
            }
            if (found == null)
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
                return null;
            }
            var op = new AsyncOperation();
            s_Pending.Add(new Pending { scene = found, mode = mode, op = op });
            return op;
        }

        static string Bare(string path)
        {
            if (path == null)
            {
                return null;
            }
            if (path.StartsWith("Assets/"))
            {
                path = path.Substring("Assets/".Length);
            }
            if (path.EndsWith(".unity"))
            {
                path = path.Substring(0, path.Length - ".unity".Length);
            }
            return path;
        }

        internal static void Register(string name, string path, Action build)
        {
            s_Registered.RemoveAll(r => r.name == name);
            s_Registered.Add(new Registered { name = name, path = path, build = build });
        }

        internal static List<SceneData> LoadedScenes()
        {
            return new List<SceneData>(s_Loaded);
        }

        internal static SceneData ActiveOrUntitled()
        {
            if (s_Active == null)
            {
                s_Active = new SceneData { name = "Untitled", path = string.Empty, built = true };
                s_Loaded.Add(s_Active);
            }
            return s_Active;
        }

        // At the start of a frame: the loads asked for before it.
        internal static void FinishPendingLoads()
        {
            var pending = s_Pending.ToArray();
            s_Pending.Clear();
            foreach (var p in pending)
            {
                // Single mode unloads every loaded scene, but unlike Unity's SceneManager no
                // sceneUnloaded or activeSceneChanged event is raised, as this stub only has
                // sceneLoaded.
                if (p.mode == LoadSceneMode.Single)
                {
                    foreach (var s in s_Loaded.ToArray())
                    {
                        Engine.UnloadScene(s);
                    }
                    s_Loaded.Clear();
                    s_Active = null;
                }
                var data = new SceneData { name = p.scene.name, path = p.scene.path };
                s_Loaded.Add(data);
                if (p.mode == LoadSceneMode.Single || s_Active == null)
                {
                    s_Active = data;
                }
                Engine.s_Building = data;
                try
                {
                    p.scene.build();
                }
                finally
                {
                    Engine.s_Building = null;
                    data.built = true;
                }
                foreach (var go in Engine.Objects.ToArray())
                {
                    if (go.m_Scene == data)
                    {
                        Engine.Activate(go, false);
                    }
                }
                p.op.m_Done = true;
                if (sceneLoaded != null)
                {
                    foreach (UnityAction<Scene, LoadSceneMode> handler in sceneLoaded.GetInvocationList())
                    {
                        try
                        {
                            handler(new Scene(data), p.mode);
                        }
                        catch (Exception e)
                        {
                            Engine.LogException(e, "SceneManager.sceneLoaded");
                        }
                    }
                }
            }
        }

        internal static void ResetAll()
        {
            s_Registered.Clear();
            s_Pending.Clear();
            s_Loaded.Clear();
            s_Active = null;
            sceneLoaded = null;
        }
    }
}
