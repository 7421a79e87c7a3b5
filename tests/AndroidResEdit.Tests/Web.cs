/*
 * Puts every form test in one xunit collection whose Web fixture is created once before the first
 * of them and disposed after the last. Parallelization is off for the whole assembly, so the
 * shared forms, environment variables and stub server are never used by two tests at once.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AndroidResEdit.Tests
{
    [CollectionDefinition("forms")]
    public class Forms : ICollectionFixture<Web> { }

    // Runs stubs/web.py for the whole run, serving Root, and points http_proxy at it
    // before the program makes its first request.
    public class Web : IDisposable
    {
        /// <summary>
        /// The nearest ancestor of the test binaries' folder that has a stubs folder.
        /// </summary>
        public static readonly string Repo = FindRepo(AppDomain.CurrentDomain.BaseDirectory);
        public readonly string Root = Android.NewFolder();
        public int Port;
        Process server;

        public Web()
        {
            Start();
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Port);
        }

        public void Start()
        {
            // Passes the current Port, 0 before the first start, so a restart after Dispose asks
            // for the port the proxy setting already names.
            var start = new ProcessStartInfo("python3", Path.Combine(Repo, "stubs", "web.py") + " " + Port + " " + Root) { UseShellExecute = false, RedirectStandardOutput = true };
            server = Process.Start(start);
            // The server's first output line has the port as its second space-separated word.
            Port = int.Parse(server.StandardOutput.ReadLine().Split(' ')[1]);
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
        }

        static string FindRepo(string dir)
        {
            return Directory.Exists(Path.Combine(dir, "stubs")) ? dir : FindRepo(Path.GetDirectoryName(dir.TrimEnd('/')));
        }
    }
}
