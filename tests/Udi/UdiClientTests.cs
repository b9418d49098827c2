/*
 * Drives UdiClient against the shared UDI server process from UdiServerFixture. The tests cover
 * the version query, number and string parameters, hot-link pushes, file transfer and directory
 * calls, program selection, construction from a settings file, and timeout and close handling.
 * Each test opens its own clients and disposes them, then checks server-side effects through files
 * under server.NcFolder or lines the server prints. Failures surface as UdiClientException, and
 * ErrorOf turns its code into a UdiError for comparison.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using ZaldaNo.Udi;
using ZaldaNo.Udi.Client;

namespace Program.Tests.Udi
{
    /// <summary>
    /// Joining the UdiServer collection gives every test here the single fixture instance, and
    /// xUnit runs the tests of one collection one at a time, so they do not interleave on the
    /// server.
    /// </summary>
    [Collection("UdiServer")]
    public class UdiClientTests
    {
        private static readonly int[] I = { 1, 1, 1, 1, 1, 1 };
        private readonly UdiServerFixture server;

        public UdiClientTests(UdiServerFixture server)
        {
            this.server = server;
        }

        private UdiClient Connect()
        {
            return new UdiClient(server.Address, server.Port, 5, true);
        }

        private static UdiError ErrorOf(Action action)
        {
            // Assert.Throws fails the test unless exactly a UdiClientException is thrown; its code
            // is then cast to UdiError.
            return (UdiError)Assert.Throws<UdiClientException>(action).UdiErrorCode;
        }

        [Fact]
        public void VersionComesFromTheServer()
        {
            using (var client = Connect())
            {
                Assert.Equal(2.5f, client.GetUdiVersion());
            }
            // Connecting also makes the server print this line, and Printed polls for it because
            // the output may arrive after the client is disposed.
            Assert.True(server.Printed("EnableFileDeletionByMappsConfig True"));
        }

        [Fact]
        public void NumbersAreWrittenAndReadBack()
        {
            using (var client = Connect())
            {
                // Each test writes under its own parameter id and first index (100, 101, 102), so
                // values from one test are not seen by another test on the same server.
                var idx = new[] { 100, 1, 2, 3, 4, 5 };
                client.SetNumber(100, idx, 7, -3);
                Assert.Equal(new[] { 7.0, -3.0 }, client.GetNumber(100, idx));
                client.SetNumber(100, idx, 1.25, 2.5);
                Assert.Equal(new[] { 1.25, 2.5 }, client.GetNumber(100, idx));
                client.SetNumberForMacro(100, idx, new[] { 1e12, 0.123456789012 });
                // Values written through SetNumberForMacro do not come back unchanged: 1e12 reads
                // back as 9.9999999999e10 and 0.123456789012 as 0.123456789.
                Assert.Equal(new[] { 9.9999999999e10, 0.123456789 }, client.GetNumber(100, idx));
                // An index path the server holds no node for yields NODE_NOT_FOUND.
                Assert.Equal(UdiError.NODE_NOT_FOUND, ErrorOf(() => client.GetNumber(100, new[] { 100, 9, 9, 9, 9, 9 })));
            }
        }

        [Fact]
        public void StringsAreWrittenAndReadBack()
        {
            using (var client = Connect())
            {
                var idx = new[] { 101, 1, 1, 1, 1, 1 };
                client.SetString(101, idx, "αβ", "c d");
                Assert.Equal(new[] { "αβ", "c d" }, client.GetString(101, idx));
                // FREE_STRING with a VPS_FREE_CONST command as its argument returns the server's
                // answer as a string array.
                Assert.Equal(new[] { "2.5" }, client.GetString(UdiParameterID.FREE_STRING, I, "VPS_FREE_CONST://Version"));
            }
        }

        [Fact]
        public void HotLinkPushesUntilUnregistered()
        {
            var idx = new[] { 102, 1, 1, 1, 1, 1 };
            var pushed = new List<double>();
            var received = new AutoResetEvent(false);
            using (var watcher = Connect())
            using (var writer = Connect())
            {
                writer.SetNumber(102, idx, 1.0);
                // GetNumberViaHotLink returns the current value at once and registers the callback
                // under job id 42, so later writes by the other connection are pushed to it.
                Assert.Equal(new[] { 1.0 }, watcher.GetNumberViaHotLink(102, idx, 42, (p, i, job, values) =>
                {
                    Assert.Equal(42, job);
                    // The callback may run on another thread, so the list is locked and the event
                    // wakes the waiting test.
                    lock (pushed) pushed.AddRange(values);
                    received.Set();
                }));
                writer.SetNumber(102, idx, 2.0);
                Assert.True(received.WaitOne(5000));
                watcher.UnregisterHotLink(42);
                // After unregistering, the write of 3.0 still reaches the server but must not
                // reach the callback, which leaves only 2.0 in pushed.
                writer.SetNumber(102, idx, 3.0);
                Assert.Equal(new[] { 3.0 }, watcher.GetNumber(102, idx));
                Assert.Equal(new[] { 2.0 }, pushed);
                // A second unregister of the same job id fails with UNREG_HOTLINK_FAILED.
                Assert.Equal(UdiError.UNREG_HOTLINK_FAILED, ErrorOf(() => watcher.UnregisterHotLink(42)));
            }
        }

        [Fact]
        public void FilesGoUpAndDownAndDirectoriesAreListedAndDeleted()
        {
            string local = Path.GetTempFileName();
            // Bytes repeat from 0 to 255, so any shifted or dropped byte changes the comparison.
            var content = Enumerable.Range(0, 40000).Select(i => (byte)i).ToArray();
            File.WriteAllBytes(local, content.Take(30000).ToArray());
            Directory.CreateDirectory(Path.Combine(server.NcFolder, "SUB"));
            using (var client = Connect())
            {
                client.TransferFile(local, @"NC_MEMORY\1\SUB\O1000", false);
                // Without the overwrite flag an existing target gives FILE_EXISTS; passing true
                // replaces it.
                Assert.Equal(UdiError.FILE_EXISTS, ErrorOf(() => client.TransferFile(local, @"NC_MEMORY\1\SUB\O1000", false)));
                client.TransferFile(local, @"NC_MEMORY\1\SUB\O1000", true);

                client.ReceiveFile(@"NC_MEMORY\1\SUB\O1000", local + ".back");
                Assert.Equal(content.Take(30000), File.ReadAllBytes(local + ".back"));
                Assert.Equal(UdiError.SOURCE_NOT_FOUND, ErrorOf(() => client.ReceiveFile(@"NC_MEMORY\1\SUB\NONE", local + ".back")));
                File.WriteAllBytes(local, content);
                // The 40000-byte file uploads whole, yet downloading it fails with RECV_FAULT,
                // while 30000 bytes and an empty file come back intact.
                client.TransferFile(local, @"NC_MEMORY\1\BIG", false);
                Assert.Equal(content, File.ReadAllBytes(Path.Combine(server.NcFolder, "BIG")));
                Assert.Equal(UdiError.RECV_FAULT, ErrorOf(() => client.ReceiveFile(@"NC_MEMORY\1\BIG", local + ".back")));
                File.WriteAllBytes(Path.Combine(server.NcFolder, "EMPTY"), new byte[0]);
                client.ReceiveFile(@"NC_MEMORY\1\EMPTY", local + ".back");
                Assert.Empty(File.ReadAllBytes(local + ".back"));

                // A non-recursive listing names the subdirectory with a trailing backslash and
                // leaves out its contents; the recursive listing adds SUB\O1000.
                Assert.Contains(@"SUB\", client.ReadDirectory(@"NC_MEMORY\1\", false));
                Assert.DoesNotContain(@"SUB\O1000", client.ReadDirectory(@"NC_MEMORY\1\", false));
                Assert.Contains(@"SUB\O1000", client.ReadDirectory(@"NC_MEMORY\1\", true));
                Assert.Equal(new[] { "O1000" }, client.ReadDirectory(@"NC_MEMORY\1\SUB\", false));

                // A directory that still holds a file is removed only when the recursive flag is
                // true. After that, reading it gives CANNOT_OPEN_DIRECTORY.
                Assert.Equal(UdiError.CANT_DELETE_DIRECTORY, ErrorOf(() => client.DeleteDirectory(@"NC_MEMORY\1\SUB\", false)));
                client.DeleteDirectory(@"NC_MEMORY\1\SUB\", true);
                Assert.False(Directory.Exists(Path.Combine(server.NcFolder, "SUB")));
                Assert.Equal(UdiError.CANNOT_OPEN_DIRECTORY, ErrorOf(() => client.ReadDirectory(@"NC_MEMORY\1\SUB\", false)));
            }
            File.Delete(local);
            File.Delete(local + ".back");
        }

        [Fact]
        public void SelectProgramNeedsAnExistingProgram()
        {
            // Selection succeeds only for a program file present in the server's NC folder; a
            // missing one gives SELECT_PROG_FAILED.
            File.WriteAllText(Path.Combine(server.NcFolder, "O2000"), "%\nO2000\nM30\n%\n");
            using (var client = Connect())
            {
                client.SelectProgram(1, @"NC_MEMORY\1\O2000");
                Assert.Equal(UdiError.SELECT_PROG_FAILED, ErrorOf(() => client.SelectProgram(1, @"NC_MEMORY\1\O9999")));
            }
            Assert.True(server.Printed(@"Head 1 selected NC_MEMORY\1\O2000"));
        }

        [Fact]
        public void SettingsFileNamesTheServer()
        {
            string path = Path.GetTempFileName();
            // The settings XML names the server through the IPAddress and PortNumber attributes of
            // the UdiServer element.
            File.WriteAllText(path, "<Setting><UdiServer IPAddress='127.0.0.1' PortNumber='" + server.Port + "'/></Setting>");
            using (var client = new UdiClient(path))
            {
                Assert.Equal(2.5f, client.GetUdiVersion());
            }
            File.Delete(path);
        }

        [Fact]
        public void SilentServerTimesOutAndClosedServerIsReported()
        {
            // A bare listener accepts the connection but never replies, so the first request runs
            // into the timeout.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var closed = new ManualResetEvent(false);
            // The client is created before AcceptSocket, because its connect completes against the
            // listener backlog. The last argument sets closed once the client notices the accepted
            // socket was closed.
            using (var client = new UdiClient(IPAddress.Loopback, port, 1, () => closed.Set()))
            using (Socket accepted = listener.AcceptSocket())
            {
                Assert.Throws<UdiClientTimeoutException>(() => client.GetNumber(1, I));
                accepted.Close();
                Assert.True(closed.WaitOne(5000));
            }
            listener.Stop();
        }
    }
}
