// Stand-in for the Unity engine: the host API (what the editor's play mode does around the scripts).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace UnityHost
{
    // What Gizmos or Debug.DrawLine drew: Kind is Line, Ray, Sphere, WireSphere, Cube, WireCube or DebugLine;
    // Points are {from, to} for lines and rays, {center, size} for cubes, {center, (r, r, r)} for spheres.
    public record Drawn(string Kind, Color Color, Vector3[] Points);

    public static class Host
    {
        // Application.dataPath = path + "/Assets".
        public static void SetProjectRoot(string path)
        {
            Application.dataPath = path.TrimEnd('/') + "/Assets";
        }

        // Unloads everything (with OnDisable / OnDestroy) and clears input, logs, drawings,
        // registered scenes, cached prefabs and Time.
        public static void Reset()
        {
            Engine.ResetAll();
        }

        // The build action creates the scene's objects; when it returns, Awake and OnEnable run for them, then sceneLoaded.
        public static void RegisterScene(string name, string path, Action build)
        {
            SceneManager.Register(name, path, build);
        }

        // Loads it (Single) at the next frame.
        public static void LoadScene(string nameOrPath)
        {
            SceneManager.LoadSceneAsync(nameOrPath);
        }

        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                Engine.Frame();
            }
        }

        // ---- input, for the next frame ----

        public static void SetMousePosition(Vector3 screen)
        {
            Input.mousePosition = screen;
        }

        public static void MouseDown(int button)
        {
            Input.MouseDown(button);
        }

        public static void MouseUp(int button)
        {
            Input.MouseUp(button);
        }

        public static void KeyDown(KeyCode k)
        {
            Input.KeyDown(k);
        }

        public static void KeyUp(KeyCode k)
        {
            Input.KeyUp(k);
        }

        public static void SetAxis(string name, float v)
        {
            Input.SetAxis(name, v);
        }

        // The one touch; it also moves mousePosition. An Ended or Canceled touch is gone after the frame.
        public static void Touch(TouchPhase phase, Vector2 position)
        {
            Input.SetTouch(phase, position);
        }

        // As the editor after an inspector change (method "OnValidate"); an exception is logged.
        public static void SendMessage(Component c, string method)
        {
            Engine.Send(c, method);
        }

        // A listener the scene holds (Unity's persistent call): called before those added at run time, and kept
        // through RemoveAllListeners.
        public static void AddPersistentListener(UnityEngine.Events.UnityEventBase e, Action call)
        {
            e.AddPersistentListener(call);
        }

        // ---- readback ----

        // What was drawn in the last frame.
        public static IReadOnlyList<Drawn> Drawn
        {
            get { return Engine.Drawings.ToArray(); }
        }

        // Every Debug.Log line and every exception a message threw.
        public static IReadOnlyList<string> Log
        {
            get { return Engine.LogLines.ToArray(); }
        }
    }
}
