/*
 * Drives a test match through a remote match engine reached over a Thrift binary protocol, and
 * copies the engine's state into the local TestMatch scene each frame. OnEnable opens a buffered
 * socket connection and starts the match with the scene's seed and match type. It then reads the
 * team and player counts back into TestMatch, and only after that builds the scene. UpdateFrame
 * first reports every player's animation timing to the engine, then peeks the next frame and
 * copies ball and player poses, animations and commands into TestMatch. The setter, query, backup
 * and restore overrides each forward one blocking remote call and do nothing while no client
 * exists.
 */
using UnityEngine;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using Thrift.Transport.Client;
using match;

public class TestRemoteMatch : TestMatchExecutor
{
    private TTransport transport;
    private TProtocol protocol;
    /// <summary>
    /// Set in OnEnable; every override except UpdateFrame checks it for null before calling the
    /// engine.
    /// </summary>
    private match.Match.Client _client;
    private TestMatch _testMatch;

    /// <summary>
    /// Raised with the new client before the transport is opened, so subscribers get the client
    /// before any connection exists.
    /// </summary>
    public event System.Action<match.Match.Client> onSetClient;

    void Awake()
    {
        // TestMatch on the same GameObject holds the seed, the counts and the scene objects that
        // this executor reads and writes.
        _testMatch = GetComponent<TestMatch>(); 
    }
	
    void OnEnable()
	{
        try
        {
            // Socket writes go through a 1024-byte buffer, and the binary protocol and generated
            // client sit on top of it.
            transport = new TBufferedTransport(new TSocketTransport("localhost", 9090, false, new TConfiguration()), 1024);
            protocol = new TBinaryProtocol(transport);
            _client = new match.Match.Client(protocol);
			if(onSetClient != null)
			{
				onSetClient(_client);
			}

            // Blocks the Unity main thread until the connection opens; every remote call in this
            // class is awaited synchronously in the same way with GetAwaiter().GetResult().
            transport.OpenAsync().GetAwaiter().GetResult();
            
            // The counts are read only after start, and CreateMatch runs only after workSeed and
            // both counts are stored in TestMatch.
            _testMatch.workSeed = _client.start(_testMatch.seed, _testMatch.MatchType).GetAwaiter().GetResult();
            _testMatch.teamCount = _client.teamCount().GetAwaiter().GetResult();
            _testMatch.teamPlayerCount = _client.teamPlayerCount().GetAwaiter().GetResult();
			
            _testMatch.CreateMatch();
        }
        catch(TApplicationException e)
        {
            // Only TApplicationException is caught and logged; any other exception, such as a
            // transport error, leaves OnEnable and CreateMatch is not reached.
            Debug.Log(e.StackTrace);
        }
	}
	
	void OnDisable()
	{
        // Closing and nulling lets OnDisable run twice harmlessly; a later OnEnable builds a fresh
        // transport and client.
        if(transport != null)
        {
            transport.Close();
            transport = null;
        }
	}

    public override void UpdateFrame()
    {
        // Before a frame is read, the engine is told each player's current animation name, total
        // length and elapsed time as TestMatch reports them.
        for(int t = 0; t < _testMatch.teamCount; ++t)
        {
            for(int p = 0; p < _testMatch.teamPlayerCount; ++p)
            {
               string animname = _testMatch.GetPlayerAnimName(t, p);
               _client.setPlayerAnimationInfo(t, p, animname, _testMatch.GetPlayerAnimTotalTime(t, p, animname), _testMatch.GetPlayerAnimTime(t, p, animname)).GetAwaiter().GetResult();
            }
        }

        FrameDetail detail = null;
        try
        {
            // On a Thrift error the Unity editor is paused with Debug.Break and detail stays null,
            // so the rest of the frame is skipped.
            detail = _client.peekFrame().GetAwaiter().GetResult();
        }
        catch(TException e)
        {
            Debug.Log(e.StackTrace);
            Debug.Break();
        }

        if(detail == null)
            return;

        _testMatch.FrameCount = detail.FrameCount;
        Ball ball = detail.Ball;
        _testMatch.SetBallCapture(ball.Capture);
        _testMatch.SetBallPos(new float[] { (float)ball.Position.X, (float)ball.Position.Y, (float)ball.Position.Z });
        _testMatch.SetBallRotate(new float[] { (float)ball.Rotation.X, (float)ball.Rotation.Y, (float)ball.Rotation.Z, (float)ball.Rotation.W });
        for(int t = 0; t < _testMatch.teamCount; ++t)
        {
            for(int p = 0; p < _testMatch.teamPlayerCount; ++p)
            {
               // Players arrive as one flat list, team by team: with 11 players per team, team 1
               // player 3 is index 1 * 11 + 3 = 14.
               Player pd = detail.Players[t * _testMatch.teamPlayerCount + p];
               _testMatch.SetPlayerPos(t, p, new float[] { (float)pd.Position.X, (float)pd.Position.Y, (float)pd.Position.Z });
               _testMatch.SetPlayerRotation(t, p, new float[] { (float)pd.Rotation.X, (float)pd.Rotation.Y, (float)pd.Rotation.Z, (float)pd.Rotation.W });
               _testMatch.SetPlayerVelocity(t, p, new float[] { (float)pd.Velocity.X, (float)pd.Velocity.Y, (float)pd.Velocity.Z });
               _testMatch.SetPlayerAnimation(t, p, pd.Anim.Name, (float)pd.Anim.Time, pd.Anim.ForceApplyTime);

               // After the engine's animation is applied locally, its timing is reported again, so
               // the engine sees the total and elapsed time that TestMatch now gives for that
               // animation.
               _client.setPlayerAnimationInfo(t, p, pd.Anim.Name, _testMatch.GetPlayerAnimTotalTime(t, p, pd.Anim.Name), _testMatch.GetPlayerAnimTime(t, p, pd.Anim.Name)).GetAwaiter().GetResult();
               _testMatch.SetPlayerCommand(t, p, pd.Command);
            }
        }
    }

    public override void SetVector(string param, params double[] vals)
    {
        if(_client != null)
        {
            // Only the first three values are read, so callers must pass at least three.
            match.Vector vec = new match.Vector();
            vec.X = vals[0];
            vec.Y = vals[1];
            vec.Z = vals[2];
            _client.setVector(param, vec).GetAwaiter().GetResult();
        }
    }

    public override void SetFloat(string param, double val)
    {
        if(_client != null)
        {
            _client.setDouble(param, val).GetAwaiter().GetResult();
        }
    }

    public override void SetInteger(string param, int val)
    {
        if(_client != null)
        {
            _client.setInteger(param, val).GetAwaiter().GetResult();
        }
    }

    public override void SetBoolean(string param, bool val)
    {
        if(_client != null)
        {
            _client.setBoolean(param, val).GetAwaiter().GetResult();
        }
    }

    public override List<Vector3> BallFuturePoses(int size)
    {
        List<Vector3> ret = new List<Vector3>();
        if(_client != null)
        {
            // Each returned point becomes a Vector3; without a client the list comes back empty.
            _client.ballFuturePoses(size).GetAwaiter().GetResult().ForEach(p => ret.Add(new Vector3((float)p.X, (float)p.Y, (float)p.Z)));
        }
        return ret;
    }

    public override bool TryGetValue(string key, out Vector3 vec)
    {
        if(_client != null)
        {
            match.QueryResult result = _client.tryGetVector(key).GetAwaiter().GetResult();
            // When Ret is false or there is no client, vec is Vector3.zero and false is returned.
            if(result.Ret)
            {
                vec = new Vector3((float)result.V.X, (float)result.V.Y, (float)result.V.Z);
                return true;
            }
        }
        vec = Vector3.zero;
        return false;
    }

    public override bool TryGetValue(string key, bool[] bs)
    {
        if(_client != null)
        {
            match.QueryResult result = _client.tryGetBooleans(key).GetAwaiter().GetResult();
            if(result.Ret)
            {
                bool[] data = result.Bs.ToArray();
                // Copies exactly bs.Length values, so the engine's array must be at least that
                // long; on failure bs is left untouched.
                System.Array.Copy(data, 0, bs, 0, bs.Length);
                return true;
            }
        }
        return false;
    }

    public override bool TryGetValue(string key, out int v)
    {
        if(_client != null)
        {
            match.QueryResult result = _client.tryGetInteger(key).GetAwaiter().GetResult();
            if(result.Ret)
            {
                v = result.I;
                return true;
            }
        }
        v = 0;
        return false;
    }

    public override bool TryGetValue(string key, out float v)
    {
        if(_client != null)
        {
            match.QueryResult result = _client.tryGetFloat(key).GetAwaiter().GetResult();
            if(result.Ret)
            {
                v = (float)result.D;
                return true;
            }
        }
        v = 0f;
        return false;
    }

    public override bool TryGetValue(string key, out bool v)
    {
        if(_client != null)
        {
            match.QueryResult result = _client.tryGetBoolean(key).GetAwaiter().GetResult();
            if(result.Ret)
            {
                v = result.B;
                return true;
            }
        }
        v = false;
        return false;
    }

    public override void Backup(int id)
    {
        if(_client != null)
        {
            _client.backup(id).GetAwaiter().GetResult();
        }
    }

    public override void Restore(int id)
    {
        if(_client != null)
        {
            _client.restore(id).GetAwaiter().GetResult();
        }
    }
    
    public override bool GetBestScore(int team, int player, out int id)
    {
        if(_client != null)
        {
            match.QueryResult result = _client.getBestScore(team, player).GetAwaiter().GetResult();
            // id takes result.I even when Ret is false, so callers should check the return value
            // first; without a client id is -1.
            id = result.I;
            return result.Ret;
        }
        id = -1;
        return false;
    }
    
    public override void SetPlayerPosition(int team, int player, Vector3 pos)
    {
        if(_client != null)
        {
            _client.setPlayerPosition(team, player, pos.ToThrift()).GetAwaiter().GetResult();
        }
    }
}
