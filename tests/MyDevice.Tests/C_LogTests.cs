/*
 * Drives C_Log against a fresh folder under the temp path: each test instance gets its own root,
 * Init points the log there, and Dispose deletes the whole tree afterwards.
 */
using System;
using System.IO;
using ixleRex;
using Xunit;

namespace MyDevice.Tests
{
    public class C_LogTests : IDisposable
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "C_LogTests_" + Guid.NewGuid().ToString("N"));
        readonly string file;

        public C_LogTests()
        {
            C_Log.Init(root, Path.DirectorySeparatorChar + "MyDevice", "MyDevice");
            // The file name Init builds, joined with '\\' as on Windows.
            file = string.Format("{0}{1}MyDevice\\MyDevice_{2}.txt", root, Path.DirectorySeparatorChar, DateTime.Now.ToString("yyyy_MM_dd"));
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        [Fact]
        public void PrintAppendsTimestampedLinesToTheDaysFile()
        {
            C_Log.Print("Enter My Device MapToContent");
            C_Log.Print("Submit", new InvalidOperationException("no network"));
            // An empty message writes no line, so these three calls leave two lines.
            C_Log.Print("");

            string[] lines = File.ReadAllLines(file);
            Assert.Equal(2, lines.Length);
            // A plain message ends the line after six spaces; with an exception, the line holds
            // the message, " : " and the exception as text.
            Assert.EndsWith("      Enter My Device MapToContent", lines[0]);
            Assert.Contains("Submit : System.InvalidOperationException: no network", lines[1]);
            Assert.True(Directory.Exists(Path.Combine(root, "MyDevice")));
        }

        [Fact]
        public void FilePastFiveMegabytesStartsAgain()
        {
            // One byte past five megabytes, 5 * 1024 * 1024 + 1 = 5,242,881 zero bytes, so the
            // next Print finds the day's file over the limit.
            File.WriteAllBytes(file, new byte[5 * 1024 * 1024 + 1]);

            C_Log.Print("after");

            Assert.Single(File.ReadAllLines(file));
        }
    }
}
