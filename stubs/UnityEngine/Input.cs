// Stand-in for the Unity engine: Input (mouse, keys, axes, one touch), fed by the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // Unity's codes for the keys the scripts use.
    public enum KeyCode
    {
        None = 0,
        Space = 32,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        F1 = 282,
        F2 = 283,
        F3 = 284,
        RightShift = 303,
        LeftShift = 304,
        RightControl = 305,
        LeftControl = 306
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static readonly bool[] s_Held = new bool[3];
        static readonly bool[] s_Down = new bool[3];
        static readonly bool[] s_Up = new bool[3];
        static readonly HashSet<KeyCode> s_KeysHeld = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
        static bool s_HasTouch;
        static Touch s_Touch;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButton(int button)
        {
            return button >= 0 && button < 3 && s_Held[button];
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button >= 0 && button < 3 && s_Down[button];
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button >= 0 && button < 3 && s_Up[button];
        }

        public static bool GetKey(KeyCode key)
        {
            return s_KeysHeld.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return s_KeysDown.Contains(key);
        }

        // What the host set; 0 by default.
        public static float GetAxis(string axisName)
        {
            float v;
            return s_Axes.TryGetValue(axisName, out v) ? v : 0f;
        }

        /// <summary>
        /// This stub has at most one touch, always with fingerId 0, while Unity reports each finger
        /// on the screen.
        /// </summary>
        public static int touchCount
        {
            get { return s_HasTouch ? 1 : 0; }
        }

        public static Touch GetTouch(int index)
        {
            if (!s_HasTouch || index != 0)
            {
                throw new ArgumentException("Index out of bounds.");
            }
            return s_Touch;
        }

        // ---- fed by the host ----

        internal static void MouseDown(int button)
        {
            if (!s_Held[button])
            {
                s_Down[button] = true;
            }
            s_Held[button] = true;
        }

        internal static void MouseUp(int button)
        {
            if (s_Held[button])
            {
                s_Up[button] = true;
            }
            s_Held[button] = false;
        }

        internal static void KeyDown(KeyCode key)
        {
            if (s_KeysHeld.Add(key))
            {
                s_KeysDown.Add(key);
            }
        }

        internal static void KeyUp(KeyCode key)
        {
            s_KeysHeld.Remove(key);
        }

        internal static void SetAxis(string name, float value)
        {
            s_Axes[name] = value;
        }

        internal static void SetTouch(TouchPhase phase, Vector2 position)
        {
            Vector2 delta = s_HasTouch ? position - s_Touch.position : Vector2.zero;
            s_Touch = new Touch { fingerId = 0, phase = phase, position = position, deltaPosition = delta };
            s_HasTouch = true;
            mousePosition = new Vector3(position.x, position.y, 0f);
        }

        // After a frame: down/up flags clear; an ended touch is gone, a began or moved one stands still.
        internal static void EndFrame()
        {
            Array.Clear(s_Down, 0, s_Down.Length);
            Array.Clear(s_Up, 0, s_Up.Length);
            s_KeysDown.Clear();
            if (s_HasTouch)
            {
                if (s_Touch.phase == TouchPhase.Ended || s_Touch.phase == TouchPhase.Canceled)
                {
                    s_HasTouch = false;
                }
                else
                {
                    s_Touch = new Touch { fingerId = 0, phase = TouchPhase.Stationary, position = s_Touch.position, deltaPosition = Vector2.zero };
                }
            }
        }

        internal static void ResetAll()
        {
            Array.Clear(s_Held, 0, s_Held.Length);
            s_KeysHeld.Clear();
            EndFrame();
            s_HasTouch = false;
            s_Axes.Clear();
            mousePosition = Vector3.zero;
        }
    }
}
