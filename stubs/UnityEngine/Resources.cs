// Stand-in for the Unity engine: Resources.Load, reading the placeholder prefab text files.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, GameObject> s_Cache = new Dictionary<string, GameObject>();

        public static T Load<T>(string path) where T : Object
        {
            // Only GameObject prefabs are read, so any other T gives null; Unity loads other asset
            // types too.
            return Load(path) as T;
        }

        // Application.dataPath + "/Resources/" + path + ".prefab"; null when there is no such file.
        public static Object Load(string path)
        {
            GameObject prefab;
            if (s_Cache.TryGetValue(path, out prefab))
            {
                return prefab;
            }
            string file = Application.dataPath + "/Resources/" + path + ".prefab";
            if (!File.Exists(file))
            {
                return null;
            }
            prefab = ReadPrefab(file);
            s_Cache[path] = prefab;
            return prefab;
        }

        internal static void ResetCache()
        {
            s_Cache.Clear();
        }

        // A GameObject a line: "name Component Component ... [tag=Tag] [inactive]" (the brackets optional); two spaces of indent
        // make a child of the line above; '#' lines are comments. The result is an asset: in no scene.
        static GameObject ReadPrefab(string file)
        {
            GameObject root = null;
            var stack = new List<GameObject>();
            int lineNo = 0;
            foreach (var raw in File.ReadAllLines(file))
            {
                lineNo++;
                string trimmed = raw.Trim();
                if (trimmed.Length == 0 || trimmed.StartsWith("#"))
                {
                    continue;
                }
                int indent = 0;
                while (indent < raw.Length && raw[indent] == ' ')
                {
                    indent++;
                }
                int depth = indent / 2;
                if (indent % 2 != 0 || depth > stack.Count || (depth == 0 && root != null))
                {
                    throw new FormatException(file + ":" + lineNo + ": bad indent");
                }
                string[] tokens = trimmed.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                var go = GameObject.CreateDetached(tokens[0]);
                for (int i = 1; i < tokens.Length; i++)
                {
                    string token = tokens[i];
                    if (token.StartsWith("[") && token.EndsWith("]"))
                    {
                        token = token.Substring(1, token.Length - 2);
                    }
                    if (token.StartsWith("tag="))
                    {
                        go.m_Tag = token.Substring(4);
                    }
                    else if (token == "inactive")
                    {
                        go.m_ActiveSelf = false;
                    }
                    else
                    {
                        Type type = FindComponentType(token);
                        if (type == null)
                        {
                            throw new FormatException(file + ":" + lineNo + ": unknown component " + token);
                        }
                        go.AttachRaw((Component)Activator.CreateInstance(type, true));
                    }
                }
                if (depth == 0)
                {
                    root = go;
                }
                else
                {
                    go.transform.SetParentRaw(stack[depth - 1].transform);
                }
                stack.RemoveRange(depth, stack.Count - depth);
                stack.Add(go);
            }
            return root;
        }

        static Type FindComponentType(string name)
        {
            foreach (var t in typeof(Resources).Assembly.GetTypes())
            {
                if (t.IsPublic && t.Name == name && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(Transform))
                {
                    return t;
                }
            }
            return null;
        }
    }
}
