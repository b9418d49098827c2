/*
 * Runs UdiServer.exe, found beside the test assembly, under mono as a shared test fixture. It
 * learns the port the server reports on its first output line and keeps collecting later output,
 * so tests can wait for particular lines with Printed. Dispose kills the process and deletes its
 * working folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using Xunit;

namespace Program.Tests.Udi
{
    /// <summary>Starts the stand-in UDI server (stubs/UdiServer) on a free loopback port.</summary>
    public class UdiServerFixture : IDisposable
    {
        private readonly Process process;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        public readonly int Port;
        public readonly List<string> Output = new List<string>();

        public UdiServerFixture()
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(UdiServerFixture).Assembly.Location), "UdiServer.exe");
            // The 0 argument lets the server pick a free port, and Folder is passed as its storage
            // root; NcFolder points at NC_MEMORY\1 inside it.
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" 0 \"" + Folder + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string first = process.StandardOutput.ReadLine();
            // The port is the text after the last colon of the first line; for example, a line
            // ending ":40123" gives 40123.
            Port = int.Parse(first.Substring(first.LastIndexOf(':') + 1));
            // Draining stdout on a background thread keeps the redirected pipe from filling and
            // stalling the server. Output is locked because Printed reads it from test threads.
            new System.Threading.Thread(() =>
            {
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null)
                    lock (Output) Output.Add(line);
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Polls every 20 ms for up to 5 seconds and returns true as soon as the exact line
        /// appears.
        /// </summary>
        public bool Printed(string line)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 5000)
            {
                lock (Output)
                    if (Output.Contains(line))
                        return true;
                System.Threading.Thread.Sleep(20);
            }
            return false;
        }

        public IPAddress Address => IPAddress.Loopback;

        public string NcFolder => Path.Combine(Folder, "NC_MEMORY", "1");

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            Directory.Delete(Folder, true);
        }
    }

    [CollectionDefinition("UdiServer")]
    public class UdiServerCollection : ICollectionFixture<UdiServerFixture>
    {
    }
}
