/*
 * Holds fixed pitch, goal and goal-area sizes (raw values divided by 100) and tests whether a
 * point lies within the pitch rectangle on the XZ plane, edges included.
 */
using UnityEngine;
public class Court
{
    public static Vector3 Size = new Vector3(10480, 0, 6760) / 100;      // 球场大小
    public static Vector3 GoalSize = new Vector3(0, 238, 730) / 100;        // 球门大小
    public static Vector3 GoalAreaSize = new Vector3(545, 0, 1820) / 100;   // 小禁区大小
    public static Vector3 CornerPos = Size / 2;

    public static bool IsPointInCourt(Vector3 pos)
    {
        return pos.x >= -CornerPos.x && pos.x <= CornerPos.x && pos.z >= -CornerPos.z && pos.z <= CornerPos.z;
    }
}
