/*
 * Loads a test case, then reads standard input until it ends, echoing each command and printing
 * its output, or the exception message, so that one failing command does not end the session.
 */
using System;

namespace Example
{
    // Plays Unity's part for the test bed: `dotnet run --project example -- TestMark`, then commands on standard input.
    public static class Program
    {
        public static int Main(string[] args)
        {
            var testCase = args.Length > 0 ? args[0] : "TestMark";
            var match = TestBed.Play(testCase);
            Console.WriteLine("{0}: scenes loaded, TestMatch {1}", testCase, match.enabled ? "enabled" : "disabled");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                // Blank lines and lines starting with # are skipped, so command scripts can carry
                // comments.
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                Console.WriteLine("> " + line);
                try
                {
                    Console.Write(Commands.Run(line));
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + e.Message);
                }
            }
            return 0;
        }
    }
}
