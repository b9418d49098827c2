// Stand-in for the maker's ZaldaNo.Win32 library (ZaldaNo.Win32.Kernel32), which can't be had:
// only the members that ZaldaNo.Utilities calls, done with .NET's own file APIs and libc's statvfs.
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;

namespace ZaldaNo.Win32.Kernel32
{
    /// <summary>MoveFileEx のフラグ (Windows の値)</summary>
    [Flags]
    public enum MOVEFILE : uint
    {
        MOVEFILE_REPLACE_EXISTING = 0x1,
        MOVEFILE_COPY_ALLOWED = 0x2,
        MOVEFILE_DELAY_UNTIL_REBOOT = 0x4,
        MOVEFILE_WRITE_THROUGH = 0x8,
        MOVEFILE_CREATE_HARDLINK = 0x10,
        MOVEFILE_FAIL_IF_NOT_TRACKABLE = 0x20,
    }

    public static class Win32File
    {
        private const int ERROR_FILE_NOT_FOUND = 2;
        private const int ERROR_PATH_NOT_FOUND = 3;
        private const int ERROR_ALREADY_EXISTS = 183;

        /// <summary>ファイルを移動します。既存のファイルは MOVEFILE_REPLACE_EXISTING のときだけ置き換えます。</summary>
        public static void MoveFileEx(string existingFileName, string newFileName, MOVEFILE flags)
        {
            // Only MOVEFILE_REPLACE_EXISTING is read here: other flags such as
            // MOVEFILE_COPY_ALLOWED or MOVEFILE_DELAY_UNTIL_REBOOT are ignored, and a directory as
            // source throws file-not-found, unlike Windows' MoveFileEx, which honours those flags
            // and can move directories.
            if (!File.Exists(existingFileName))
            {
                throw new Win32Exception(ERROR_FILE_NOT_FOUND);
            }
            if (File.Exists(newFileName))
            {
                if ((flags & MOVEFILE.MOVEFILE_REPLACE_EXISTING) == 0)
                {
                    throw new Win32Exception(ERROR_ALREADY_EXISTS);
                }
                File.Delete(newFileName);
            }
            File.Move(existingFileName, newFileName);
        }

        /// <summary>libc の struct statvfs (64 ビット Linux: x86-64 と arm64 で同じ配置)</summary>
        [StructLayout(LayoutKind.Sequential, Size = 112)]
        private struct StatVfs
        {
            public ulong f_bsize, f_frsize, f_blocks, f_bfree, f_bavail;
        }

        [DllImport("libc")]
        private static extern int statvfs(string path, out StatVfs buf);

        /// <summary>パスを持つファイルシステムの空き容量と全容量を取得します。</summary>
        public static void GetDiskFreeSpaceEx(string path, out ulong freeBytesAvailable, out ulong totalNumberOfBytes, out ulong totalNumberOfFreeBytes)
        {
            if (statvfs(Path.GetFullPath(path), out StatVfs buf) != 0)
            {
                throw new Win32Exception(ERROR_PATH_NOT_FOUND);
            }
            freeBytesAvailable = buf.f_bavail * buf.f_frsize;
            totalNumberOfBytes = buf.f_blocks * buf.f_frsize;
            totalNumberOfFreeBytes = buf.f_bfree * buf.f_frsize;
        }
    }
}
