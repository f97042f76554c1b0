using System.Linq;
using Example;
using UnityEngine;
using UnityHost;
using Xunit;

// Runs a test case through the example's scenes and commands, as a person at the editor would.
static class Play
{
    public static TestMatch Start(string testCase, params string[] commands)
    {
        var match = TestBed.Play(testCase);
        Run(commands);
        return match;
    }

    public static string Run(params string[] commands)
    {
        // Commands run in order, and their outputs are joined. "print" output is read from this
        // return value.
        return string.Concat(commands.Select(Commands.Run));
    }

    public static void NoErrors()
    {
        // Any log line starting with "Exception" fails the test, even if the match went on.
        Assert.DoesNotContain(Host.Log, line => line.StartsWith("Exception"));
    }

    public static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.1f)
    {
        // Passes only when the distance is strictly below the tolerance, 0.1 by default.
        Assert.True((expected - actual).magnitude < tolerance, "expected " + expected + ", got " + actual);
    }
}
