/*
 * Abstracts file and directory operations behind an interface, including the Win32-style
 * MoveFileEx with Kernel32.MOVEFILE flags and a disk free-space query with three out values, so
 * callers depend on this interface rather than on static file APIs.
 */
using System.IO;
using Kernel32 = ZaldaNo.Win32.Kernel32;

namespace ZaldaNo.Utilities.Wrapper
{
    public interface IFile
    {
        void Delete(string path);

        bool Exists(string path);

        bool ExistsDirectory(string path);

        Stream Open(string path, FileMode mode);

        Stream Open(string path, FileMode mode, FileAccess access);

        Stream Open(string path, FileMode mode, FileAccess access, FileShare share);

        void Replace(string sourceFileName, string destinationFileName, string destinationBackupFileName);
        
        void MoveFileEx(string existingFileName, string newFileName, Kernel32.MOVEFILE flags);

        void GetDiskFreeSpaceEx(
            string path,
            out ulong freeBytesAvailable,
            out ulong totalNumberOfBytes,
            out ulong totalNumberOfFreeBytes);

        FileAttributes GetAttributes(string path);

        void SetAttributes(string path, FileAttributes attributes);
    }
}
