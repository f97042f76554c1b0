/*
 * Plays TestMark through TestRemoteMatch, once with a match server running on a background task
 * and once with none. The first test waits until the port accepts connections, then checks
 * positions and values and cancels the server. The second test expects the refusal to be logged
 * and the bed to keep working locally.
 */
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// The same match through TestRemoteMatch and the match server stand-in on localhost:9090.
public class RemoteMatchTests
{
    [Fact]
    public void RemoteMatchRunsAndAClickMovesTheTestPlayer()
    {
        using (var stop = new CancellationTokenSource())
        {
            var server = Task.Run(() => MatchServer.Program.Create().ServeAsync(stop.Token));
            WaitForServer();
            // This only shows that the task has not faulted yet.
            Assert.Null(server.Exception);
            var match = Play.Start("TestMark", "remote", "frames 60", "click 0 -40 0 5", "frames 300");
            // 60 + 300 host frames give a FrameCount of about 360 / 2 = 180.
            Assert.InRange(match.FrameCount, 180, 183);
            Play.Near(new Vector3(-40, 0, 5), match.GetPlayer(0, 0).position);
            Play.Near(new Vector3(40, 0, 24), match.GetPlayer(1, 1).position);

            var remote = match.GetComponent<TestRemoteMatch>();
            Vector3 formation;
            Assert.True(remote.TryGetValue("formation_0_1", out formation));
            Play.Near(new Vector3(-40, 0, -24), formation);
            // An unset key returns false.
            Assert.False(remote.TryGetValue("nothing_set", out formation));
            Play.Run("over");
            Assert.False(remote.enabled);
            Play.NoErrors();
            stop.Cancel();
        }
    }

    // The server listens once its task has run; a slow machine needs more than a fixed pause.
    static void WaitForServer()
    {
        // Up to 100 refusals are retried 100 ms apart. After that the filter fails and the
        // SocketException fails the test.
        for (int i = 0; ; i++)
        {
            try
            {
                using (new TcpClient("localhost", MatchServer.Program.Port)) return;
            }
            catch (SocketException) when (i < 100)
            {
                Thread.Sleep(100);
            }
        }
    }

    [Fact]
    public void RemoteWithNoServerReportsTheFailureAndTheBedGoesOn()
    {
        var match = Play.Start("TestMark", "remote", "frames 4");
        Assert.Contains(UnityHost.Host.Log, line => line.Contains("Connection refused") && line.Contains("TestRemoteMatch.OnEnable"));
        Play.Run("over", "local", "frames 60");
        // 60 host frames give about 30 match frames.
        Assert.InRange(match.FrameCount, 29, 31);
    }
}
