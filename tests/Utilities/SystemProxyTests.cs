/*
 * Runs the SystemFile and SystemProcessService wrappers against the real file system and real
 * processes. xUnit builds a fresh instance for each test, so each test works in its own new
 * temporary directory, which Dispose deletes recursively afterwards. File tests cover moving with
 * and without replacement, replacing with a backup, opening streams, attributes and disk-space
 * queries, and the process test starts, finds and kills a child process.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using ZaldaNo.Utilities.Wrapper;
using ZaldaNo.Win32.Kernel32;

namespace Program.Tests.Utilities
{
    public class SystemProxyTests : IDisposable
    {
        /// <summary>
        /// A GUID-named directory keeps tests that run in parallel from touching each other's
        /// files.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        private readonly IFile file = new SystemFile();

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string Write(string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void MoveReplacesOnlyWhenAsked()
        {
            string a = Write("a", "A"), b = Write("b", "B");
            // Without MOVEFILE_REPLACE_EXISTING, moving onto an existing file throws IOException
            // and leaves the target's content unchanged.
            Assert.Throws<IOException>(() => file.MoveFileEx(a, b, MOVEFILE.MOVEFILE_WRITE_THROUGH));
            Assert.Equal("B", File.ReadAllText(b));
            file.MoveFileEx(a, b, MOVEFILE.MOVEFILE_REPLACE_EXISTING);
            Assert.False(file.Exists(a));
            Assert.Equal("A", File.ReadAllText(b));
            string c = Path.Combine(dir, "c");
            // With no flags the move succeeds because the destination does not exist yet.
            file.MoveFileEx(b, c, 0);
            Assert.Equal("A", File.ReadAllText(c));
            // The source b was already moved away, so even the replace flag cannot stop the
            // IOException.
            Assert.Throws<IOException>(() => file.MoveFileEx(b, c, MOVEFILE.MOVEFILE_REPLACE_EXISTING));
        }

        [Fact]
        public void ReplaceKeepsABackup()
        {
            string src = Write("new", "new"), dst = Write("old", "old"), backup = Path.Combine(dir, "bak");
            file.Replace(src, dst, backup);
            Assert.Equal("new", File.ReadAllText(dst));
            Assert.Equal("old", File.ReadAllText(backup));
        }

        [Fact]
        public void OpenAttributesAndDiskSpace()
        {
            string path = Path.Combine(dir, "f");
            using (Stream s = file.Open(path, FileMode.Create, FileAccess.Write))
                s.WriteByte(7);
            using (Stream s = file.Open(path, FileMode.Open))
                Assert.Equal(7, s.ReadByte());
            file.SetAttributes(path, FileAttributes.ReadOnly);
            Assert.True(file.GetAttributes(path).HasFlag(FileAttributes.ReadOnly));
            // Clearing ReadOnly again leaves the file deletable when Dispose removes the
            // directory.
            file.SetAttributes(path, FileAttributes.Normal);

            file.GetDiskFreeSpaceEx(dir, out ulong available, out ulong total, out ulong free);
            Assert.True(total > 0);
            // The expected ordering is 1 <= available <= free <= total.
            Assert.InRange(available, 1UL, total);
            Assert.InRange(free, available, total);
            // On a pseudo file system such as /proc the call succeeds and reports zero total
            // bytes.
            file.GetDiskFreeSpaceEx("/proc", out available, out total, out free);
            Assert.Equal(0UL, total);
            var missing = Assert.Throws<IOException>(() => file.GetDiskFreeSpaceEx(Path.Combine(dir, "missing"), out available, out total, out free));
            // The IOException wraps a Win32Exception whose NativeErrorCode is 3.
            Assert.Equal(3, ((System.ComponentModel.Win32Exception)missing.InnerException).NativeErrorCode);
        }

        [Fact]
        public void ProcessStartsIsFoundByNameAndIsKilled()
        {
            // A thirty-second sleep keeps the child alive long enough to be found by name; this
            // needs a sleep executable on the path.
            IProcess process = SystemProcessService.Instance.Start("sleep", "30");
            var real = ((SystemProcess)process).Process;
            Assert.Contains(SystemProcessService.Instance.GetProcessesByName("sleep"), p => ((SystemProcess)p).Process.Id == real.Id);
            process.Kill();
            // Kill does not wait for the process to end, so WaitForExit with a five-second limit
            // confirms termination before Close releases the handle.
            Assert.True(real.WaitForExit(5000));
            process.Close();
        }
    }
}
