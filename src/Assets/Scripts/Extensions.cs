/*
 * Extension methods that copy a Vector3 into a match.Vector or into an x, y, z float array, and
 * that search every descendant of a transform by name.
 */
using UnityEngine;

public static class Extensions
{
    public static match.Vector ToThrift(this Vector3 v)
    {
        return new match.Vector { X = v.x, Y = v.y, Z = v.z };
    }

    public static float[] ToArray(this Vector3 v)
    {
        return new float[] { v.x, v.y, v.z };
    }

    // depth first search of the whole hierarchy below
    public static Transform FindInChildren(this Transform self, string name)
    {
        // A child is checked before its own children, which come before its later siblings; the
        // result is null when nothing below matches.
        foreach (Transform child in self)
        {
            if (child.name == name)
            {
                return child;
            }
            var found = child.FindInChildren(name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }
}
