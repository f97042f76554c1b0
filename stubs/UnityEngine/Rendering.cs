// Stand-in for the Unity engine: renderers, materials, meshes, TextMesh and Gizmos (they hold values; nothing is drawn).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        public Color color { get; set; } = Color.white;

        /// <summary>
        /// Unity's Material has no parameterless constructor because it needs a shader or another
        /// material; this one makes a white material.
        /// </summary>
        public Material()
        {
        }

        public Material(Material source)
        {
            // Only name and color are copied here; Unity's copy constructor copies the shader and
            // all properties.
            name = source.name;
            color = source.color;
        }
    }

    public class Mesh : Object
    {
        public Bounds bounds { get; set; }
    }

    public class MeshFilter : Component
    {
        Mesh m_Mesh;

        public Mesh mesh
        {
            get
            {
                if (m_Mesh == null)
                {
                    m_Mesh = new Mesh();
                }
                return m_Mesh;
            }
            set { m_Mesh = value; }
        }
    }

    public class Renderer : Component
    {
        internal bool m_Enabled = true;
        Material m_Material;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        // From the transform: center = position, size = lossyScale.
        public Bounds bounds
        {
            // Unity's Renderer.bounds encloses the mesh in world space, whereas here the mesh and
            // rotation are ignored.
            get { return new Bounds(transform.position, transform.lossyScale); }
        }

        // One material per renderer.
        public Material material
        {
            get
            {
                if (m_Material == null)
                {
                    m_Material = new Material();
                }
                return m_Material;
            }
            set { m_Material = value; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class LineRenderer : Renderer
    {
        readonly List<Vector3> m_Positions = new List<Vector3> { Vector3.zero, Vector3.zero };

        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public float widthMultiplier { get; set; } = 1f;

        public int positionCount
        {
            get { return m_Positions.Count; }
            set
            {
                while (m_Positions.Count < value)
                {
                    m_Positions.Add(Vector3.zero);
                }
                if (value >= 0 && m_Positions.Count > value)
                {
                    m_Positions.RemoveRange(value, m_Positions.Count - value);
                }
            }
        }

        public void SetPosition(int index, Vector3 position)
        {
            // Here an index past the end grows the line; Unity logs an error and keeps
            // positionCount as it is.
            if (index >= m_Positions.Count)
            {
                positionCount = index + 1;
            }
            m_Positions[index] = position;
        }

        public Vector3 GetPosition(int index)
        {
            return m_Positions[index];
        }
    }

    public class TrailRenderer : Renderer
    {
        public float widthMultiplier { get; set; } = 1f;
        public float time { get; set; } = 5f;
    }

    public enum TextAnchor
    {
        UpperLeft = 0,
        UpperCenter = 1,
        UpperRight = 2,
        MiddleLeft = 3,
        MiddleCenter = 4,
        MiddleRight = 5,
        LowerLeft = 6,
        LowerCenter = 7,
        LowerRight = 8
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = string.Empty;
        public Color color { get; set; } = Color.white;
        public TextAnchor anchor { get; set; } = TextAnchor.UpperLeft;
        public float characterSize { get; set; } = 1f;
    }

    // Records what is drawn in the frame: lines and rays as {from, to}, cubes as {center, size},
    // spheres as {center, (radius, radius, radius)}.
    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;

        public static void DrawLine(Vector3 from, Vector3 to)
        {
            Engine.Draw("Line", color, from, to);
        }

        public static void DrawRay(Vector3 from, Vector3 direction)
        {
            Engine.Draw("Ray", color, from, from + direction);
        }

        public static void DrawSphere(Vector3 center, float radius)
        {
            Engine.Draw("Sphere", color, center, new Vector3(radius, radius, radius));
        }

        public static void DrawCube(Vector3 center, Vector3 size)
        {
            Engine.Draw("Cube", color, center, size);
        }

        public static void DrawWireCube(Vector3 center, Vector3 size)
        {
            Engine.Draw("WireCube", color, center, size);
        }
    }

    internal static partial class Engine
    {
        internal static void Draw(string kind, Color color, params Vector3[] points)
        {
            Drawings.Add(new UnityHost.Drawn(kind, color, points));
        }
    }
}
