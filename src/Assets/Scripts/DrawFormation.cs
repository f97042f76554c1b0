/*
 * Draws the engine's formation as gizmos: a flat 3 by 3 wire square for each of 11 players on 2
 * teams, red for team 0 and blue for team 1, placed at the position an enabled TestMatchExecutor
 * gives for formation_{team}_{player}.
 */
using System.Linq;
using UnityEngine;

// On the object tagged Formation: the engine's formation positions, drawn with FormationView on.
public class DrawFormation : MonoBehaviour
{
    public bool FormationView;

    public Vector3 GetFormation(int team, int player)
    {
        Vector3 pos = Vector3.zero;
        var match = GameObject.Find("Match");
        // Only the first enabled executor is asked. With no Match object, or none enabled, the
        // result stays Vector3.zero and the square sits at the origin.
        var tester = match ? match.GetComponents<TestMatchExecutor>().FirstOrDefault(c => c.enabled) : null;
        if (tester)
        {
            tester.TryGetValue(string.Format("formation_{0}_{1}", team, player), out pos);
        }
        return pos;
    }

    void OnDrawGizmos()
    {
        if (!FormationView)
        {
            return;
        }
        for (int t = 0; t < 2; ++t)
        {
            Gizmos.color = t == 0 ? Color.red : Color.blue;
            for (int p = 0; p < 11; ++p)
            {
                Gizmos.DrawWireCube(GetFormation(t, p), new Vector3(3f, 0.1f, 3f));
            }
        }
    }
}
