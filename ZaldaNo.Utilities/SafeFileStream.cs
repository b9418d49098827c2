/*
 * A FileStream subclass whose three constructors pass the path, mode, access and share unchanged
 * to the base and add no behaviour of their own.
 */
using System.IO;

namespace ZaldaNo.Utilities
{
    /// <summary>
    /// ファイルのストリームです。
    /// </summary>
    public class SafeFileStream : FileStream
    {
        public SafeFileStream(string path, FileMode mode)
            : base(path, mode)
        {
        }

        public SafeFileStream(string path, FileMode mode, FileAccess access)
            : base(path, mode, access)
        {
        }

        public SafeFileStream(string path, FileMode mode, FileAccess access, FileShare share)
            : base(path, mode, access, share)
        {
        }
    }
}
