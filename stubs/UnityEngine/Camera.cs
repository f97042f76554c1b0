// Stand-in for the Unity engine: Camera (perspective projection over the screen), Screen, SleepTimeout.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Width and height are fixed at 1280 by 720 in this stub, unlike Unity, where they give the
    /// current window or display size in pixels.
    /// </summary>
    public static class Screen
    {
        public static int width
        {
            get { return 1280; }
        }

        public static int height
        {
            get { return 720; }
        }

        /// <summary>
        /// This stub only stores the value, while in Unity setting it changes whether the device
        /// screen may dim and sleep.
        /// </summary>
        public static int sleepTimeout { get; set; }
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;

        // The enabled Camera on an active object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (var go in Engine.Objects)
                {
                    if (go.m_Destroyed || go.m_Tag != "MainCamera" || go.m_Scene == null || !go.m_Scene.loaded || !go.activeInHierarchy)
                    {
                        continue;
                    }
                    foreach (var c in go.m_Components)
                    {
                        var cam = c as Camera;
                        if (cam != null && cam.m_Enabled)
                        {
                            return cam;
                        }
                    }
                }
                return null;
            }
        }

        float aspect
        {
            get { return (float)Screen.width / Screen.height; }
        }

        float TanHalfFov
        {
            get { return (float)Math.Tan(fieldOfView * 0.5 * Math.PI / 180.0); }
        }

        // Screen origin bottom-left; the ray starts on the near plane.
        public Ray ScreenPointToRay(Vector3 position)
        {
            float nx = 2f * position.x / Screen.width - 1f;
            float ny = 2f * position.y / Screen.height - 1f;
            float tan = TanHalfFov;
            var local = new Vector3(nx * tan * aspect, ny * tan, 1f);
            Quaternion rot = transform.rotation;
            Vector3 dir = rot * local;
            return new Ray(transform.position + dir * nearClipPlane, dir);
        }

        // x, y in pixels (origin bottom-left), z = distance along the camera's forward.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float tan = TanHalfFov;
            float x = (local.x / (local.z * tan * aspect) + 1f) * 0.5f * Screen.width;
            float y = (local.y / (local.z * tan) + 1f) * 0.5f * Screen.height;
            return new Vector3(x, y, local.z);
        }
    }
}
