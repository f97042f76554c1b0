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
            Thread.Sleep(500);
            var match = Play.Start("TestMark", "remote", "frames 60", "click 0 -40 0 5", "frames 300");
            Assert.InRange(match.FrameCount, 180, 183);
            Play.Near(new Vector3(-40, 0, 5), match.GetPlayer(0, 0).position);
            Play.Near(new Vector3(40, 0, 24), match.GetPlayer(1, 1).position);

            var remote = match.GetComponent<TestRemoteMatch>();
            Vector3 formation;
            Assert.True(remote.TryGetValue("formation_0_1", out formation));
            Play.Near(new Vector3(-40, 0, -24), formation);
            Assert.False(remote.TryGetValue("nothing_set", out formation));
            Play.Run("over");
            Assert.False(remote.enabled);
            Play.NoErrors();
            stop.Cancel();
        }
    }

    [Fact]
    public void RemoteWithNoServerReportsTheFailureAndTheBedGoesOn()
    {
        var match = Play.Start("TestMark", "remote", "frames 4");
        Assert.Contains(UnityHost.Host.Log, line => line.Contains("Connection refused") && line.Contains("TestRemoteMatch.OnEnable"));
        Play.Run("over", "local", "frames 60");
        Assert.InRange(match.FrameCount, 29, 31);
    }
}
