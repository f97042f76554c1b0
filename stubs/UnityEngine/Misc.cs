// Stand-in for the Unity engine: Debug, Time, Application, PlayerPrefs, ScriptableObject, WWW and the inspector attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static class Debug
    {
        // Written to standard output and recorded for the host.
        public static void Log(object message)
        {
            string line = message == null ? "Null" : message.ToString();
            Engine.LogLines.Add(line);
            Console.WriteLine(line);
        }

        public static void LogError(object message)
        {
            string line = message == null ? "Null" : message.ToString();
            Engine.LogLines.Add(line);
            Console.Error.WriteLine(line);
        }

        // The editor would pause; here it is only recorded.
        public static void Break()
        {
            Engine.LogLines.Add("Debug.Break()");
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
            Engine.Draw("DebugLine", color, start, end);
        }

        // Recorded in the frame it is called in, whatever the duration.
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration)
        {
            Engine.Draw("DebugLine", color, start, end);
        }
    }

    public static class Time
    {
        // The host's step.
        public static float deltaTime
        {
            // Fixed here, whereas in Unity it is the time the last frame took, scaled by
            // Time.timeScale.
            get { return 1f / 60f; }
        }

        public static float time { get; internal set; }

        public static int frameCount { get; internal set; }
    }

    public static class Application
    {
        public static string dataPath { get; internal set; } = Path.Combine(Directory.GetCurrentDirectory(), "Assets");

        public static string streamingAssetsPath
        {
            get { return dataPath + "/StreamingAssets"; }
        }

        public static bool runInBackground { get; set; }

        public static int targetFrameRate { get; set; } = -1;
    }

    // Kept in the file PlayerPrefs.txt of the directory the program runs in, a `key<TAB>value` line each, so that
    // a new run sees what the last one set (Unity keeps them per project).
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";

        static Dictionary<string, string> Read()
        {
            var prefs = new Dictionary<string, string>();
            if (File.Exists(FileName))
            {
                foreach (var line in File.ReadAllLines(FileName))
                {
                    var tab = line.IndexOf('\t');
                    prefs[line.Substring(0, tab)] = line.Substring(tab + 1);
                }
            }
            return prefs;
        }

        public static string GetString(string key)
        {
            return GetString(key, string.Empty);
        }

        public static string GetString(string key, string defaultValue)
        {
            string v;
            return Read().TryGetValue(key, out v) ? v : defaultValue;
        }

        /// <summary>
        /// Writes the file at once, whereas Unity keeps the change in memory until PlayerPrefs.Save
        /// is called or the application quits.
        /// </summary>
        public static void SetString(string key, string value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(FileName, prefs.Select(p => p.Key + "\t" + p.Value));
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            // Only runs the constructor, non-public ones included. Unity's CreateInstance also
            // sends Awake and OnEnable to the new object.
            return (ScriptableObject)Activator.CreateInstance(type, true);
        }
    }

    // Reads file URLs at once; holds nothing to release.
    public class WWW : IDisposable
    {
        readonly byte[] m_Bytes = new byte[0];

        public WWW(string url)
        {
            try
            {
                var uri = new Uri(url);
                if (uri.IsFile)
                {
                    m_Bytes = File.ReadAllBytes(uri.LocalPath);
                }
                else
                {
                    // Any scheme but file only sets error here, unlike Unity's WWW, which
                    // downloads http and https URLs.
                    error = "unsupported URL scheme: " + uri.Scheme;
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        public bool isDone
        {
            get { return true; }
        }

        public string error { get; private set; }

        public byte[] bytes
        {
            get { return m_Bytes; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(m_Bytes); }
        }

        public void Dispose()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public sealed class HideInInspector : Attribute
    {
    }

    /// <summary>
    /// Derives straight from Attribute, while Unity's derives from PropertyAttribute. Nothing
    /// clamps the field to min and max as Unity's inspector does.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public sealed class RangeAttribute : Attribute
    {
        public readonly float min;
        public readonly float max;

        public RangeAttribute(float min, float max)
        {
            this.min = min;
            this.max = max;
        }
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }
}
