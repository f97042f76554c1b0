// Stand-in for the remote match server: serves the Match service (src/match.thrift) on localhost:9090 with
// Thrift's simple server, buffered transport and binary protocol, running the engine stand-in through SoccerMatchAI.AI.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging.Abstractions;
using SoccerMatchAI;
using Thrift;
using Thrift.Processor;
using Thrift.Protocol;
using Thrift.Server;
using Thrift.Transport;
using Thrift.Transport.Server;
using match;

namespace MatchServer
{
    public class MatchHandler : Match.IAsync
    {
        static Vector V(float[] v) { return new Vector { X = v[0], Y = v[1], Z = v[2] }; }

        static Rotation R(float[] q) { return new Rotation { X = q[0], Y = q[1], Z = q[2], W = q[3] }; }

        public Task<int> start(int seed, string type, CancellationToken ct)
        {
            AI.SetLogger(Console.WriteLine);
            AI.SetFileReader(name =>
            {
                var text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, name));
                AI.ReadFileCallback(text, text.Length);
            });
            return Task.FromResult(AI.Create(seed, type));
        }

        public Task<int> teamCount(CancellationToken ct) { return Task.FromResult(AI.TeamCount()); }

        public Task<int> teamPlayerCount(CancellationToken ct) { return Task.FromResult(AI.TeamPlayerCount()); }

        public unsafe Task<FrameDetail> peekFrame(CancellationToken ct)
        {
            AI.Update();
            float[] p = new float[3], q = new float[4];
            AI.BallPos(p);
            AI.BallRotation(q);
            var frame = new FrameDetail
            {
                FrameCount = AI.Frame(),
                Ball = new Ball { Capture = AI.BallCapture(), Position = V(p), Rotation = R(q) },
                Players = new List<Player>()
            };
            sbyte* name = stackalloc sbyte[256];
            sbyte* command = stackalloc sbyte[256];
            for (int t = 0; t < AI.TeamCount(); t++)
            {
                for (int i = 0; i < AI.TeamPlayerCount(); i++)
                {
                    float time = 0;
                    bool forced = false;
                    AI.PlayerAnimation(t, i, name, ref time, ref forced);
                    AI.PlayerCommand(t, i, command);
                    var player = new Player { Anim = new AnimState { Name = new string(name), Time = time, ForceApplyTime = forced }, Command = new string(command) };
                    AI.PlayerPos(t, i, p);
                    player.Position = V(p);
                    AI.PlayerRotation(t, i, q);
                    player.Rotation = R(q);
                    AI.PlayerVelocity(t, i, p);
                    player.Velocity = V(p);
                    frame.Players.Add(player);
                }
            }
            return Task.FromResult(frame);
        }

        public Task setPlayerAnimationInfo(int team, int player, string name, double length, double time, CancellationToken ct)
        {
            AI.SetPlayerAnimationInfo(team, player, name ?? string.Empty, length, time);
            return Task.CompletedTask;
        }

        public Task setVector(string key, Vector value, CancellationToken ct)
        {
            AI.SetVector(key, new[] { value.X, value.Y, value.Z });
            return Task.CompletedTask;
        }

        public Task setDouble(string key, double value, CancellationToken ct) { AI.SetFloat(key, value); return Task.CompletedTask; }

        public Task setInteger(string key, int value, CancellationToken ct) { AI.SetInteger(key, value); return Task.CompletedTask; }

        public Task setBoolean(string key, bool value, CancellationToken ct) { AI.SetBool(key, value); return Task.CompletedTask; }

        public Task<QueryResult> tryGetVector(string key, CancellationToken ct)
        {
            var v = new float[3];
            return Task.FromResult(new QueryResult { Ret = AI.TryGetVector(key, v), V = V(v) });
        }

        public Task<QueryResult> tryGetInteger(string key, CancellationToken ct)
        {
            int i = 0;
            return Task.FromResult(new QueryResult { Ret = AI.TryGetInteger(key, ref i), I = i });
        }

        public Task<QueryResult> tryGetFloat(string key, CancellationToken ct)
        {
            float d = 0;
            return Task.FromResult(new QueryResult { Ret = AI.TryGetFloat(key, ref d), D = d });
        }

        public Task<QueryResult> tryGetBoolean(string key, CancellationToken ct)
        {
            bool b = false;
            return Task.FromResult(new QueryResult { Ret = AI.TryGetBoolean(key, ref b), B = b });
        }

        // the caller's array length does not travel: answer as many as the longest grid a script asks for
        public Task<QueryResult> tryGetBooleans(string key, CancellationToken ct)
        {
            var bs = new bool[1024];
            return Task.FromResult(new QueryResult { Ret = AI.TryGetBooleans(key, bs), Bs = new List<bool>(bs) });
        }

        public Task<List<Vector>> ballFuturePoses(int size, CancellationToken ct)
        {
            float[] x = new float[size], y = new float[size], z = new float[size];
            int count = AI.BallFuturePoses(size, x, y, z);
            var list = new List<Vector>();
            for (int i = 0; i < count; i++)
            {
                list.Add(new Vector { X = x[i], Y = y[i], Z = z[i] });
            }
            return Task.FromResult(list);
        }

        public Task backup(int id, CancellationToken ct) { AI.Backup(id); return Task.CompletedTask; }

        public Task restore(int id, CancellationToken ct) { AI.Restore(id); return Task.CompletedTask; }

        public Task<QueryResult> getBestScore(int team, int player, CancellationToken ct)
        {
            int id = -1;
            return Task.FromResult(new QueryResult { Ret = AI.GetBestscorePlayer(team, player, ref id), I = id });
        }

        public Task setPlayerPosition(int team, int player, Vector pos, CancellationToken ct)
        {
            AI.SetPlayerPos(team, player, new[] { (float)pos.X, (float)pos.Y, (float)pos.Z });
            return Task.CompletedTask;
        }
    }

    public static class Program
    {
        public const int Port = 9090;

        public static TSimpleAsyncServer Create()
        {
            var config = new TConfiguration();
            return new TSimpleAsyncServer(new TSingletonProcessorFactory(new Match.AsyncProcessor(new MatchHandler())),
                new TServerSocketTransport(Port, config, 0), new TBufferedTransport.Factory(), new TBufferedTransport.Factory(),
                new TBinaryProtocol.Factory(), new TBinaryProtocol.Factory(), NullLoggerFactory.Instance);
        }

        public static void Main()
        {
            Console.WriteLine("match server stand-in on localhost:" + Port);
            Create().ServeAsync(CancellationToken.None).GetAwaiter().GetResult();
        }
    }
}
