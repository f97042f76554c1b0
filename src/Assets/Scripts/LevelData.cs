/*
 * Defines the serializable level layout that the editor stores (ball placement, per-team tactics
 * and per-player setup) and pushes it into a match executor as named parameters. ApplyLevelData
 * sends the ball as team 0, id -1, then every player under its team's id, and then the match state
 * and each side's formation code, width and defence line. Each value goes out through SetVector,
 * SetFloat, SetInteger or SetBoolean under a key of the form name_team_id; for example, player 4
 * of team 1 gets its role as setRole_1_4.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Formation
{
    public enum FormationCode
    {
        FC_31312_DM,
        FC_3232_DM,
        FC_3412,
        FC_3421_DM,
        FC_3421,
        FC_343,
        FC_343_W,
        FC_343_DM_W,
        FC_352,
        FC_4132,
        FC_4141,
        FC_4231_N,
        FC_4231_W,
        FC_433_N,
        FC_4321_N,
        FC_4312_N,
        FC_442,
        FC_442_W,
        FC_442_N,
        FC_451,
        FC_5122_DM_WB,
        FC_5122_DM_N,
        FC_523_N,
        FC_5212_WB,
        FC_532_WB,
        FC_541
    };
    
    /// <summary>
    /// Indexed by the FormationCode ordinal, so both lists hold 26 entries in the same order;
    /// adding or reordering a formation means editing both.
    /// </summary>
    private static int[] CODES = new int[]
    {
      10638478, 10507598, 10644494, 4205422, 4549646, 14707726, 14828686,
      4752238, 10517518, 10507419, 4222107, 4663323, 4892699, 14694427,
      4536347, 10631195, 10513435, 10634395, 10627227, 4226075, 10496686,
      10496159, 14690335, 10627630, 10500654, 4221983
  };
    
    public FormationCode formation = FormationCode.FC_442;
    /// <summary>
    /// FC_442 is ordinal 16, so the default formation yields CODES[16], which is 10513435.
    /// </summary>
    public int Code{ get { return CODES[(int)formation]; }}
}

[System.Serializable]
public class Tactics
{
    public int formationWidth = 0;
    public int defenceLine = 0;
    public Formation formation = new Formation();
}

[System.Serializable]
public class Team
{
    public int id;
    public Tactics tactics = new Tactics();
    public List<PlayerState> players = new List<PlayerState>();
}

[System.Serializable]
public class PlayerState
{
    public enum Command
    {
        None = 0,
        Shoot = 1,
        Pass= 2,
    }   
    public int id;
    public Vector3 position;
    public float angle;
    public RoleType roleType;
    public Vector3 target;
    public string animation;
    public float animTime;
    public float animStartTime;
    public float speed = 0f;
    public float moveTime = 0f;
    /// <summary>
    /// -1 means no preferred pass receiver; other values are player ids in the same team, set by
    /// the level editor's pass mode.
    /// </summary>
    [Range(-1,10)]
    public int bestReceiver = -1;
    public bool holdBall;
    public Command command;
};

[System.Serializable]
public class LevelData : ScriptableObject
{  
    public MatchState matchState;
    public Vector3 ballPosition;
    public float kickAngle;
    public Vector3 ballTarget;
    public List<Team> teams = new List<Team>();
};

public class LevelDataLoader
{
    public static void ApplyLevelData(TestMatchExecutor tester, LevelData data)
    {
        // The ball travels as a PlayerState so that SetPlayer can send it; fields left unset keep
        // their defaults, for example bestReceiver -1 and no animation, which is sent as animation
        // id -1.
        PlayerState ball = new PlayerState
        {
            id = -1,
            position = data.ballPosition,
            angle = data.kickAngle,
            target = data.ballTarget,
        };

        SetPlayer(tester, 0, ball);
        foreach(var team in data.teams)
        {
            // The team's stored id, not its place in the list, forms the keys.
            int teamID = team.id;
            foreach(var player in team.players)
            {
                SetPlayer(tester, teamID, player);
            }
        }

        tester.SetInteger("matchState", (int)data.matchState);

        // These read list positions 0 and 1, so the level must contain at least two teams.
        tester.SetInteger("formation0", data.teams[0].tactics.formation.Code);
        tester.SetInteger("formation1", data.teams[1].tactics.formation.Code);
        tester.SetInteger("formationWith0", data.teams[0].tactics.formationWidth);
        tester.SetInteger("formationWith1", data.teams[1].tactics.formationWidth);
        tester.SetInteger("defenceLine0", data.teams[0].tactics.defenceLine);
        tester.SetInteger("defenceLine1", data.teams[1].tactics.defenceLine);
    }

    static void SetPlayer(TestMatchExecutor tester, int teamID, PlayerState state)
    {
        // The implicit bool test is false for null and, for Unity objects, for destroyed ones.
        if(tester)
        {
            string setPoseName = string.Format("_{0}_{1}", teamID, state.id);
            // Only the ball keeps its height; players are put on the ground with y forced to 0,
            // and so are all targets.
            if(state.id == -1)
            {
                tester.SetVector("setPosition" + setPoseName, new double[] { state.position.x, state.position.y, state.position.z});
            }
            else
            {
                tester.SetVector("setPosition" + setPoseName, new double[] { state.position.x, 0, state.position.z });
            }
            tester.SetFloat("setAngle" + setPoseName, state.angle); 
            tester.SetInteger("setRole" + setPoseName, (int)state.roleType);
            tester.SetVector("setTarget" + setPoseName, new double[] { state.target.x, 0, state.target.z});
            tester.SetInteger("setReceiver" + setPoseName, state.bestReceiver);
            tester.SetInteger("setState" + setPoseName, (int)state.command);
            tester.SetInteger("setAnimation"+ setPoseName, GetAnimID(state.animation));
            tester.SetFloat("setAnimationTime"+ setPoseName, state.animTime);
            tester.SetFloat("setAnimationStartTime"+ setPoseName, state.animStartTime);
            tester.SetFloat("setMoveSpeed" + setPoseName, state.speed);
            tester.SetFloat("setMoveTime" + setPoseName, state.moveTime);
            tester.SetBoolean("setCapture"+ setPoseName, state.holdBall);
        }
    }

    static int GetAnimID(string name)
    {
        // An empty or null name sends -1, while a name missing from AnimationInfo.Table sends the
        // value of ANIM_NONE.
        if(name == null || name == string.Empty)
        {
            return -1;
        }

        AnimationInfo.EANIMATION id = AnimationInfo.EANIMATION.ANIM_NONE;
        AnimationInfo info;
        if(AnimationInfo.Table.TryGetValue(name, out info))
        {
            id = info.animID;
        }
        return (int)id;
    }
}
