/*
 * Loads a RIFF WAVE file through the winmm mmio API into a format header and a byte array of
 * samples. The file-name constructor calls Open, which descends into the RIFF "WAVE" form, reads
 * the "fmt" chunk into m_waveFormat, ascends out of it, then descends into "data" and records that
 * chunk's start offset and size. ReadData then seeks back to that offset and reads the whole chunk
 * into AudioData. The constructor disposes the handle it holds in a finally block, and every
 * failing mmio result is raised as MMException, whose message is the MMRESULT member name or a
 * base-plus-number text.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZaldaNo.Utilities.Sound
{
    /// <summary>
    /// マルチメディア API のエラーを表す例外クラスです。
    /// </summary>
    /// <seealso cref="Exception" />
    public class MMException : Exception
    {
        /// <summary>
        /// <see cref="MMResult"/> を取得、設定します。
        /// </summary>
        public uint MMResult { get; set; }

        /// <summary>
        /// <see cref="MMException"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="result"></param>
        public MMException(uint result)
            : base(MMResultToString(result))
        {
            // The raw code is kept so callers can test the exact value even when the message holds
            // only a number.
            MMResult = result;
        }

        /// <summary>
        /// <see cref="MMException"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="result"></param>
        public MMException(MMRESULT result)
            : this((uint)result)
        {
        }

        /// <summary>
        /// <see cref="MMResult"/> 型を表示用文字列に変換します。
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static string MMResultToString(uint result)
        {
            if (result == (uint)MMRESULT.MMSYSERR_NOERROR)
            {
                return nameof(MMRESULT.MMSYSERR_NOERROR);
            }

            // Enum.IsDefined throws ArgumentException when the value's type differs from the
            // enum's underlying type, so this lookup works only while MMRESULT is based on uint.
            if (Enum.IsDefined(typeof(MMRESULT), result))
            {
                return Enum.GetName(typeof(MMRESULT), result);
            }

            // A code that matches no member still yields a message, built as the base member's
            // name followed by the raw value, for example "MMSYSERR_BASE + 999" for 999.
            return $"{nameof(MMRESULT.MMSYSERR_BASE)} + {result}";
        }
    }

    /// <summary>
    /// Wave ファイルクラスです。
    /// </summary>
    public class WaveFile
    {
        /// <summary>
        /// Owns an mmio handle: zero and -1 count as invalid, and release calls mmioClose with no
        /// flags, reporting success only when it returns 0.
        /// </summary>
        internal class MmioHandle : Microsoft.Win32.SafeHandles.SafeHandleZeroOrMinusOneIsInvalid
        {
            /// <summary>
            /// Shared placeholder with no native handle; disposing it releases nothing because a
            /// zero handle is invalid and ReleaseHandle is not run for it.
            /// </summary>
            public static readonly MmioHandle Invalid = new MmioHandle();

            public MmioHandle()
                : base(true)
            {
            }

            protected override bool ReleaseHandle()
            {
                return NativeMethods.mmioClose(handle, 0) == 0;
            }
        }

        internal static class NativeMethods
        {
            [DllImport("winmm.dll", EntryPoint = "mmioOpen", CharSet = CharSet.Unicode)]
            public static extern MmioHandle mmioOpen(
                string szFileName,
                ref MmioInfo lpmmioinfo,
                int dwOpenFlags);

            [DllImport("winmm.dll", EntryPoint = "mmioClose")]
            public static extern uint mmioClose(
                IntPtr hmmio,
                int wFlags);

            [DllImport("winmm.dll", EntryPoint = "mmioDescend")]
            public static extern uint mmioDescend(
                MmioHandle hmmio,
                ref MmckInfo lpck,
                ref MmckInfo lpckparent,
                int uFlags);

            /// <summary>
            /// Overload for a top-level descend, where the parent chunk is passed as a null pointer
            /// instead of a struct.
            /// </summary>
            [DllImport("winmm.dll", EntryPoint = "mmioDescend")]
            public static extern uint mmioDescend(
                MmioHandle hmmio,
                ref MmckInfo lpck,
                IntPtr lpckparent,
                int uFlags);

            [DllImport("winmm.dll", EntryPoint = "mmioAscend")]
            public static extern uint mmioAscend(
                MmioHandle hmmio,
                ref MmckInfo lpck,
                int uFlags);

            [DllImport("winmm.dll", EntryPoint = "mmioSeek")]
            public static extern int mmioSeek(
                MmioHandle hmmio,
                int lOffset,
                int iOrigin);

            [DllImport("winmm.dll", EntryPoint = "mmioRead")]
            public static extern int mmioRead(
                MmioHandle hmmio,
                ref WaveFormatEx pch,
                int cch);

            /// <summary>
            /// Overload that reads raw sample bytes into a caller-sized array instead of into the
            /// format struct.
            /// </summary>
            [DllImport("winmm.dll", EntryPoint = "mmioRead")]
            public static extern int mmioRead(
                MmioHandle hmmio,
                byte[] pch,
                int cch);

            [DllImport("winmm.dll", EntryPoint = "mmioStringToFOURCC", CharSet = CharSet.Unicode)]
            public static extern uint mmioStringToFOURCC(
                string sz,
                uint wFlags);
        }

        /// <summary>
        /// File position of the first byte of the data chunk's contents, as returned by mmioSeek in
        /// Open.
        /// </summary>
        int m_dataOffset;
        /// <summary>
        /// Length of the data chunk in bytes, taken from its cksize; ReadData allocates and reads
        /// exactly this many bytes.
        /// </summary>
        int m_dataSize;

        WaveFormatEx m_waveFormat;

        /// <summary>
        /// Stays null until ReadData has read the whole data chunk; ReadData does nothing once it
        /// is set.
        /// </summary>
        byte[] m_audioData;

        /// <summary>
        /// <see cref="WaveFormat"/> を取得、設定します。
        /// </summary>
        public WaveFormatEx WaveFormat
        {
            get { return m_waveFormat; }
            set { m_waveFormat = value; }
        }

        /// <summary>
        /// <see cref="AudioData"/> を取得、設定します。
        /// </summary>
        public byte[] AudioData
        {
            get { return m_audioData; }
            set { m_audioData = value; }
        }

        /// <summary>
        /// <see cref="WaveFile"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public WaveFile()
        {
        }

        /// <summary>
        /// <see cref="WaveFile"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="fileName"></param>
        public WaveFile(string fileName)
        {
            // Starts from a zeroed struct because Open reads into m_waveFormat by reference, and a
            // fmt chunk shorter than the struct leaves the remaining fields at zero.
            WaveFormat = new WaveFormatEx();

            // Holds the placeholder so the finally block has an object to dispose even when Open
            // throws before returning.
            var handle = MmioHandle.Invalid;

            try
            {
                handle = Open(fileName);
                ReadData(handle);
            }
            finally
            {
                Close(handle);
            }
        }

        MmioHandle Open(string fileName)
        {
            var handle = MmioHandle.Invalid;
            var info = new MmioInfo();
            var parent = new MmckInfo();
            var current = new MmckInfo();

            // The zeroed info block is passed in so that on failure mmioOpen can report its error
            // code in wErrorRet, which becomes the exception's code.
            handle = NativeMethods.mmioOpen(fileName, ref info, Mmio.Read);

            if (handle.IsInvalid)
            {
                throw new MMException(info.wErrorRet);
            }

            // Setting fccType makes the FindRiff descend stop only at a RIFF chunk whose form type
            // is WAVE.
            parent.fccType = NativeMethods.mmioStringToFOURCC("WAVE", 0);

            uint result = NativeMethods.mmioDescend(
                handle,
                ref parent,
                IntPtr.Zero,
                Mmio.FindRiff);
            if (result != (uint)MMRESULT.MMSYSERR_NOERROR)
            {
                throw new MMException(result);
            }

            current.ckid = NativeMethods.mmioStringToFOURCC("fmt", 0);

            // Searches only inside the WAVE form given as parent, starting from the current file
            // position.
            result = NativeMethods.mmioDescend(
                handle,
                ref current,
                ref parent,
                Mmio.FindChunk);
            if (result != (uint)MMRESULT.MMSYSERR_NOERROR)
            {
                throw new MMException(result);
            }

            // Reads no more than both the chunk and the struct hold: a chunk longer than the
            // struct is cut to the struct size, and a shorter one fills only its leading fields.
            int readSize = (int)Math.Min(current.cksize, Marshal.SizeOf(typeof(WaveFormatEx)));

            int count = NativeMethods.mmioRead(
                handle,
                ref m_waveFormat,
                readSize);
            // A short read, such as one from a truncated file, is reported as a read failure, not
            // left as a partly filled header.
            if (readSize != count)
            {
                throw new MMException(MMRESULT.MMIOERR_CANNOTREAD);
            }

            // Ascending moves the position to the end of the fmt chunk, so the next search for
            // "data" starts after it and does not scan the format bytes.
            result = NativeMethods.mmioAscend(
                handle,
                ref current,
                0);
            if (result != (uint)MMRESULT.MMSYSERR_NOERROR)
            {
                throw new MMException(result);
            }

            // The same chunk struct is reused; only the wanted id is set before the next search.
            current.ckid = NativeMethods.mmioStringToFOURCC("data", 0);

            result = NativeMethods.mmioDescend(
                handle,
                ref current,
                ref parent,
                Mmio.FindChunk);
            if (result != (uint)MMRESULT.MMSYSERR_NOERROR)
            {
                throw new MMException(result);
            }

            // Seeking by zero from the current position returns that position without moving,
            // which after the descend is the first data byte; a negative value means the seek
            // failed.
            m_dataOffset = NativeMethods.mmioSeek(
                handle,
                0,
                Seek.Cur);

            if (m_dataOffset < 0)
            {
                throw new MMException(MMRESULT.MMIOERR_CANNOTSEEK);
            }

            m_dataSize = (int)current.cksize;

            return handle;
        }

        /// <summary>
        /// Disposal runs mmioClose once for a valid handle and does nothing for the placeholder.
        /// </summary>
        static void Close(MmioHandle handle)
        {
            handle.Dispose();
        }

        void ReadData(MmioHandle handle)
        {
            if (m_audioData == null)
            {
                var buf = Enumerable.Repeat(
                    // 8bit は unsigned 、16bit以上は signed 、フォーマットあり.
                    WaveFormat.wBitsPerSample == 8 ? (byte)0x80 : (byte)0x00,
                    m_dataSize)
                    .ToArray();

                // Seeks to the absolute offset saved by Open, so the read starts at the first
                // sample byte whatever the handle's current position.
                if (NativeMethods.mmioSeek(
                    handle,
                    m_dataOffset,
                    Seek.Set) < 0)
                {
                    throw new MMException(MMRESULT.MMIOERR_CANNOTSEEK);
                }

                // Anything less than the full chunk throws, and AudioData then stays null.
                if (NativeMethods.mmioRead(handle, buf, m_dataSize) != m_dataSize)
                {
                    throw new MMException(MMRESULT.MMIOERR_CANNOTREAD);
                }

                // Assigned only after the full read succeeded, so AudioData never holds a partly
                // read buffer.
                m_audioData = buf;
            }
        }
    }
}
