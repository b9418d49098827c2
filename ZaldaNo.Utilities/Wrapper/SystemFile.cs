/*
 * Implements IFile by forwarding to File, Directory, SafeFileStream and Win32File while narrowing
 * the exceptions callers must handle. In every member with a try block, NotSupportedException is
 * rethrown as ArgumentException and UnauthorizedAccessException as IOException; in the two
 * Win32File members, Win32Exception becomes IOException. Each rethrow keeps the original message
 * and passes the original as the inner exception, and other exception types pass through
 * unchanged. Callers can therefore treat bad paths as ArgumentException and access or system
 * failures as IOException. Exists and ExistsDirectory have no try block and return the library
 * result directly.
 */
using System;
using System.ComponentModel;
using System.IO;
using ZaldaNo.Win32.Kernel32;

namespace ZaldaNo.Utilities.Wrapper
{
    /// <summary>
    /// <see cref="File"/> のクラスプロキシです。
    /// </summary>
    public class SystemFile : IFile
    {
        /// <summary>
        /// <see cref="File.Delete(string)"/> を呼び出します。
        /// </summary>
        /// <param name="path"></param>
        public void Delete(string path)
        {
            // File.Delete does not throw when the file is missing, so deleting an absent file
            // succeeds silently; a missing directory in the path still raises an IOException
            // subtype.
            try
            {
                File.Delete(path);
            }
            catch (NotSupportedException ex)
            {
                // An unsupported path format, such as a colon in the middle of the path, is
                // reported as ArgumentException like any other invalid path.
                throw new ArgumentException(ex.Message, ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                // Denied access, such as a read-only file or a path naming a directory, is
                // reported as IOException so callers catch one type for all failures that are not
                // argument errors.
                throw new IOException(ex.Message, ex);
            }
        }

        /// <summary>
        /// <see cref="File.Exists(string)"/> を呼び出します。
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool Exists(string path)
        {
            // File.Exists returns false instead of throwing for a null or invalid path, a path it
            // has no permission to check, or a directory.
            return File.Exists(path);
        }

        /// <summary>
        /// <see cref="Directory.Exists(string)"/> を呼び出します。
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool ExistsDirectory(string path)
        {
            // Directory.Exists likewise returns false instead of throwing for a null, invalid or
            // inaccessible path, and for a file path.
            return Directory.Exists(path);
        }

        /// <summary>
        /// ストリームを開きます。
        /// </summary>
        /// <param name="path"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public Stream Open(string path, FileMode mode)
        {
            try
            {
                // The new stream is owned by the caller, which must dispose it to release the
                // file.
                return new SafeFileStream(path, mode);
            }
            catch (NotSupportedException ex)
            {
                // Same mapping as in Delete, so every Open overload fails with the same exception
                // types.
                throw new ArgumentException(ex.Message, ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new IOException(ex.Message, ex);
            }
        }

        /// <summary>
        /// ストリームを開きます。
        /// </summary>
        /// <param name="path"></param>
        /// <param name="mode"></param>
        /// <param name="access"></param>
        /// <returns></returns>
        public Stream Open(string path, FileMode mode, FileAccess access)
        {
            try
            {
                // Same as the two-argument overload, with access also passed through.
                return new SafeFileStream(path, mode, access);
            }
            catch (NotSupportedException ex)
            {
                throw new ArgumentException(ex.Message, ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new IOException(ex.Message, ex);
            }
        }

        /// <summary>
        /// ストリームを開きます。
        /// </summary>
        /// <param name="path"></param>
        /// <param name="mode"></param>
        /// <param name="access"></param>
        /// <param name="share"></param>
        /// <returns></returns>
        public Stream Open(string path, FileMode mode, FileAccess access, FileShare share)
        {
            try
            {
                // Same as the other overloads, with sharing also passed through.
                return new SafeFileStream(path, mode, access, share);
            }
            catch (NotSupportedException ex)
            {
                throw new ArgumentException(ex.Message, ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new IOException(ex.Message, ex);
            }
        }

        /// <summary>
        /// ファイルを置換します。
        /// </summary>
        /// <param name="sourceFileName"></param>
        /// <param name="destinationFileName"></param>
        /// <param name="destinationBackupFileName"></param>
        public void Replace(string sourceFileName, string destinationFileName, string destinationBackupFileName)
        {
            try
            {
                // A null backup name makes File.Replace skip the backup; a missing source or
                // destination file raises FileNotFoundException, which already derives from
                // IOException and passes through.
                File.Replace(sourceFileName, destinationFileName, destinationBackupFileName);
            }
            catch (NotSupportedException ex)
            {
                throw new ArgumentException(ex.Message, ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new IOException(ex.Message, ex);
            }
        }

        /// <summary>
        /// ファイルを移動します。
        /// </summary>
        /// <param name="existingFileName"></param>
        /// <param name="newFileName"></param>
        /// <param name="flags"></param>
        public void MoveFileEx(string existingFileName, string newFileName, MOVEFILE flags)
        {
            try
            {
                // The flags are passed through unchanged, so whether moving works across volumes
                // or replaces an existing file depends on them.
                Win32File.MoveFileEx(existingFileName, newFileName, flags);
            }
            catch (Win32Exception ex)
            {
                // Win32 failures become IOException so this member fails like the File-based ones.
                throw new IOException(ex.Message, ex);
            }
        }

        /// <summary>
        /// ディスクの空きサイズを取得します。
        /// </summary>
        /// <param name="path"></param>
        /// <param name="freeBytesAvailable"></param>
        /// <param name="totalNumberOfBytes"></param>
        /// <param name="totalNumberOfFreeBytes"></param>
        public void GetDiskFreeSpaceEx(string path, out ulong freeBytesAvailable, out ulong totalNumberOfBytes, out ulong totalNumberOfFreeBytes)
        {
            try
            {
                // The three out values come straight from Win32File; when it throws, the caller
                // receives the IOException and never reads them.
                Win32File.GetDiskFreeSpaceEx(path, out freeBytesAvailable, out totalNumberOfBytes, out totalNumberOfFreeBytes);
            }
            catch (Win32Exception ex)
            {
                throw new IOException(ex.Message, ex);
            }
        }

        /// <summary>
        /// ファイルの属性を取得します。
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public FileAttributes GetAttributes(string path)
        {
            try
            {
                // Same mapping as in Delete; a missing file raises FileNotFoundException, which
                // passes through.
                return File.GetAttributes(path);
            }
            catch (NotSupportedException ex)
            {
                throw new ArgumentException(ex.Message, ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new IOException(ex.Message, ex);
            }
        }

        /// <summary>
        /// ファイルの属性を設定します。
        /// </summary>
        /// <param name="path"></param>
        /// <param name="attributes"></param>
        public void SetAttributes(string path, FileAttributes attributes)
        {
            try
            {
                // The given attributes replace the current ones in full, so a caller that wants to
                // add one flag must combine it with the value from GetAttributes.
                File.SetAttributes(path, attributes);
            }
            catch (NotSupportedException ex)
            {
                throw new ArgumentException(ex.Message, ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new IOException(ex.Message, ex);
            }
        }
    }
}
