// Stand-in for the Unity engine: Physics raycasts against BoxColliders as world-aligned boxes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        internal bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;
        public Vector3 size { get; set; } = Vector3.one;
    }

    public struct RaycastHit
    {
        internal Vector3 m_Point;
        internal Vector3 m_Normal;
        internal float m_Distance;
        internal Collider m_Collider;

        public Vector3 point
        {
            get { return m_Point; }
            set { m_Point = value; }
        }

        public Vector3 normal
        {
            get { return m_Normal; }
            set { m_Normal = value; }
        }

        public float distance
        {
            get { return m_Distance; }
            set { m_Distance = value; }
        }

        public Collider collider
        {
            get { return m_Collider; }
        }

        public Transform transform
        {
            get { return m_Collider == null ? null : m_Collider.transform; }
        }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray, out hitInfo, float.PositiveInfinity);
        }

        // The nearest hit.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            RaycastHit[] hits = RaycastAll(ray, maxDistance);
            hitInfo = hits.Length > 0 ? hits[0] : default(RaycastHit);
            return hits.Length > 0;
        }

        public static RaycastHit[] RaycastAll(Ray ray)
        {
            return RaycastAll(ray, float.PositiveInfinity);
        }

        // Every enabled BoxCollider of an active object: center = position + collider.center,
        // size = collider.size x lossyScale; a ray starting inside hits at distance 0. Nearest first.
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance)
        {
            var hits = new List<RaycastHit>();
            foreach (var go in Engine.Objects)
            {
                if (go.m_Destroyed || go.m_Scene == null || !go.m_Scene.loaded || !go.activeInHierarchy)
                {
                    continue;
                }
                foreach (var c in go.m_Components)
                {
                    var box = c as BoxCollider;
                    if (box == null || !box.m_Enabled)
                    {
                        continue;
                    }
                    RaycastHit hit;
                    if (Intersect(ray, box, out hit) && hit.m_Distance <= maxDistance)
                    {
                        hits.Add(hit);
                    }
                }
            }
            // Hits are sorted nearest first here, while Unity's RaycastAll returns them in no
            // defined order.
            hits.Sort((a, b) => a.m_Distance.CompareTo(b.m_Distance));
            return hits.ToArray();
        }

        static bool Intersect(Ray ray, BoxCollider box, out RaycastHit hit)
        {
            hit = default(RaycastHit);
            // The box ignores the object's rotation, and box.center is added without scale or
            // rotation, while Unity places a BoxCollider using the full transform.
            Transform t = box.transform;
            Vector3 scale = t.lossyScale;
            Vector3 c = t.position + box.center;
            Vector3 s = box.size;
            Vector3 half = new Vector3(Math.Abs(s.x * scale.x), Math.Abs(s.y * scale.y), Math.Abs(s.z * scale.z)) * 0.5f;
            Vector3 o = ray.origin;
            Vector3 d = ray.direction;
            float[] oo = { o.x, o.y, o.z };
            float[] dd = { d.x, d.y, d.z };
            float[] lo = { c.x - half.x, c.y - half.y, c.z - half.z };
            float[] hi = { c.x + half.x, c.y + half.y, c.z + half.z };
            float tNear = float.NegativeInfinity, tFar = float.PositiveInfinity;
            int axis = -1;
            float sign = 0f;
            for (int i = 0; i < 3; i++)
            {
                if (dd[i] == 0f)
                {
                    if (oo[i] < lo[i] || oo[i] > hi[i])
                    {
                        return false;
                    }
                    continue;
                }
                float t1 = (lo[i] - oo[i]) / dd[i];
                float t2 = (hi[i] - oo[i]) / dd[i];
                float n = -1f;
                if (t1 > t2)
                {
                    float tmp = t1;
                    t1 = t2;
                    t2 = tmp;
                    n = 1f;
                }
                if (t1 > tNear)
                {
                    tNear = t1;
                    axis = i;
                    sign = n;
                }
                tFar = Math.Min(tFar, t2);
            }
            if (tNear > tFar || tFar < 0f)
            {
                return false;
            }
            hit.m_Collider = box;
            // A ray that starts inside the box counts as a hit at distance 0, with the reversed
            // direction as its normal, while Unity's Raycast does not report colliders that
            // contain the ray's origin.
            if (tNear <= 0f)
            {
                hit.m_Distance = 0f;
                hit.m_Point = o;
                hit.m_Normal = -d;
                return true;
            }
            hit.m_Distance = tNear;
            hit.m_Point = o + d * tNear;
            float face = sign > 0 ? hi[axis] : lo[axis]; // the point lies exactly on the face hit
            if (axis == 0) hit.m_Point.x = face;
            if (axis == 1) hit.m_Point.y = face;
            if (axis == 2) hit.m_Point.z = face;
            var normal = Vector3.zero;
            if (axis == 0) normal.x = sign;
            if (axis == 1) normal.y = sign;
            if (axis == 2) normal.z = sign;
            hit.m_Normal = normal;
            return true;
        }
    }
}
