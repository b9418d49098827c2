/*
 * Managed mirrors of Windows waveOut types: the MMRESULT codes that winmm calls return, the
 * WAVEFORMATEX format block and the WAVEHDR buffer header. WaveOutPlayer passes these to the
 * native API and compares its results against these codes.
 */
using System;

namespace ZaldaNo.Utilities.Sound
{
    public enum MMRESULT : uint
    {
        /// <summary>
        /// Codes fall into ranges: general errors from 0, waveform errors from WAVERR_BASE (32) and
        /// file I/O errors from MMIOERR_BASE (256); NOERROR and BASE share the value 0.
        /// </summary>
        MMSYSERR_NOERROR = 0,
        MMSYSERR_BASE = 0,
        MMSYSERR_ERROR = 1,
        MMSYSERR_BADDEVICEID = 2,
        MMSYSERR_NOTENABLED = 3,
        MMSYSERR_ALLOCATED = 4,
        MMSYSERR_INVALIDHANDLE = 5,
        MMSYSERR_NODRIVER = 6,
        MMSYSERR_NOMEM = 7,
        MMSYSERR_NOTSUPPORTED = 8,
        MMSYSERR_BADERRNUM = 9,
        MMSYSERR_INVALIDFLAG = 10,
        MMSYSERR_INVALIDPARAM = 11,
        MMSYSERR_HANDLEBUSY = 12,
        MMSYSERR_INVALIDALIAS = 13,
        MMSYSERR_BADDB = 14,
        MMSYSERR_KEYNOTFOUND = 15,
        MMSYSERR_READERROR = 16,
        MMSYSERR_WRITEERROR = 17,
        MMSYSERR_DELETEERROR = 18,
        MMSYSERR_VALNOTFOUND = 19,
        MMSYSERR_NODRIVERCB = 20,
        WAVERR_BASE = 32,
        WAVERR_BADFORMAT = 33,
        WAVERR_STILLPLAYING = 34,
        WAVERR_UNPREPARED = 35,
        WAVERR_SYNC = 36,
        MMIOERR_BASE = 256,
        MMIOERR_FILENOTFOUND = 257,
        MMIOERR_OUTOFMEMORY = 258,
        MMIOERR_CANNOTOPEN = 259,
        MMIOERR_CANNOTCLOSE = 260,
        MMIOERR_CANNOTREAD = 261,
        MMIOERR_CANNOTWRITE = 262,
        MMIOERR_CANNOTSEEK = 263,
        MMIOERR_CANNOTEXPAND = 264,
        MMIOERR_CHUNKNOTFOUND = 265,
        MMIOERR_UNBUFFERED = 266,
        MMIOERR_PATHNOTFOUND = 267,
        MMIOERR_ACCESSDENIED = 268,
        MMIOERR_SHARINGVIOLATION = 269,
        MMIOERR_NETWORKERROR = 270,
        MMIOERR_TOOMANYOPENFILES = 271,
        MMIOERR_INVALIDFILE = 272,
    }

    /// <summary>
    /// Describes the PCM layout; for 16-bit stereo at 44100 Hz, nBlockAlign is 2 × 16 / 8 = 4 and
    /// nAvgBytesPerSec is 44100 × 4 = 176400.
    /// </summary>
    public struct WaveFormatEx
    {
        public ushort wFormatTag;
        public ushort nChannels;
        public uint nSamplesPerSec;
        public uint nAvgBytesPerSec;
        public ushort nBlockAlign;
        public ushort wBitsPerSample;
        public ushort cbSize;
    }

    /// <summary>
    /// Field order must match the native header, because WaveOutPlayer copies it into unmanaged
    /// memory with Marshal.StructureToPtr; the driver then sets bits in dwFlags in place.
    /// </summary>
    internal struct WaveHdr
    {
        public IntPtr lpData;
        public uint dwBufferLength;
        public uint dwBytesRecorded;
        public IntPtr dwUser;
        public uint dwFlags;
        public uint dwLoops;
        public IntPtr lpNext;
        public IntPtr reserved;
    }
}
