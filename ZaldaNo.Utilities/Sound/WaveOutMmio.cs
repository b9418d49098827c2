/*
 * Managed layouts of the Windows multimedia file I/O structures for file state and RIFF chunk
 * descriptions, plus open, search and seek-origin constants used with those calls.
 */
using System;
using System.Runtime.InteropServices;

namespace ZaldaNo.Utilities.Sound
{
    /// <summary>
    /// Pack = 2 places fields on 2-byte boundaries, so no padding is added before an IntPtr that
    /// follows a uint.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct MmioInfo
    {
        public uint dwFlags;
        public uint fccIOProc;
        public IntPtr pIOProc;
        public uint wErrorRet;
        public IntPtr htask;
        public int cchBuffer;
        public IntPtr pchBuffer;
        public IntPtr pchNext;
        public IntPtr pchEndRead;
        public IntPtr pchEndWrite;
        public IntPtr lBufOffset;
        public int lDiskOffset;
        public uint adwInfo0;
        public uint adwInfo1;
        public uint adwInfo2;
        public uint dwReserved1;
        public uint dwReserved2;
        public IntPtr hmmio;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct MmckInfo
    {
        /// <summary>
        /// ckid and fccType hold four-character codes packed into a uint.
        /// </summary>
        public uint ckid;
        public uint cksize;
        public uint fccType;
        public uint dwDataOffset;
        public uint dwFlags;
    }

    internal static class Mmio
    {
        /// <summary>
        /// Read is an open mode; FindChunk, FindRiff and FindList choose what a chunk search
        /// matches.
        /// </summary>
        public const int Read = 0;
        public const int FindChunk = 0x0010;
        public const int FindRiff = 0x0020;
        public const int FindList = 0x0040;
    }

    internal static class Seek
    {
        // ファイルの先頭から uOffset バイト移動する。
        public const int Set = 0;

        // 現在のファイル ポインタの位置から uOffset バイト移動する。
        public const int Cur = 1;

        // ファイルの末尾から uOffset バイト移動する。
        public const int End = 2;
    }
}
