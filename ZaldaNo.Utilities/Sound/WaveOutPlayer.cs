/*
 * Plays one loaded WAV file through the Windows waveOut API, scaling its samples by a per-player
 * volume and keeping a process-wide master volume in step with the device. Open loads the file;
 * Play opens a device handle, pushes or reads the master volume, copies the scaled audio into
 * unmanaged memory, prepares one header and writes it. Stop resets the device, and Reset frees the
 * header and closes the handle. Completion arrives either as a driver callback or as an
 * MM_WOM_DONE message hooked on the owner window, and both are posted to the synchronization
 * context captured in the constructor. Device and header state is guarded by m_lock, and device
 * errors are reported through the Failed event.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Interop;
using Microsoft.Win32.SafeHandles;
using System.Windows;

namespace ZaldaNo.Utilities.Sound
{
    /// <summary>
    /// Waveファイルを再生するためのWinAPIラッパークラスを提供する
    /// </summary>
    public class WaveOutPlayer : IDisposable
    {
        #region Constant values

        /// <summary>
        /// Bit in WaveHdr.dwFlags that the driver sets once it has finished with the buffer;
        /// IsPlaying tests it.
        /// </summary>
        private const uint WHDR_DONE = 0x00000001;

        #endregion

        #region Native methods

        /// <summary>
        /// Signature winmm calls for a device opened with CALLBACK_FUNCTION; it is not invoked on
        /// the captured synchronization context.
        /// </summary>
        internal delegate void WaveOutProc(IntPtr hDriver, int uMsg, int dwUser, IntPtr waveHdr, int dwParam2);

        internal static class NativeMethods
        {
            [DllImport("winmm.dll", EntryPoint = "waveOutOpen")]
            public static extern uint waveOutOpen(ref WaveOutHandle hWaveOut, int uDeviceID,
                ref WaveFormatEx lpFormat, WaveOutProc dwCallback, IntPtr dwInstance, int dwFlags);

            /// <summary>
            /// Same native entry point, taking the callback as a raw pointer so that a window
            /// handle or zero can be passed.
            /// </summary>
            [DllImport("winmm.dll", EntryPoint = "waveOutOpen")]
            public static extern uint waveOutOpen(ref WaveOutHandle hWaveOut, int uDeviceID,
                ref WaveFormatEx lpFormat, IntPtr dwCallback, IntPtr dwInstance, int dwFlags);

            [DllImport("winmm.dll")]
            public static extern uint waveOutClose(IntPtr hWaveOut);

            [DllImport("winmm.dll", EntryPoint = "waveOutPrepareHeader")]
            public static extern uint waveOutPrepareHeader(WaveOutHandle hWaveOut, IntPtr lpWaveHdr, int uSize);

            [DllImport("winmm.dll", EntryPoint = "waveOutUnprepareHeader")]
            public static extern uint waveOutUnprepareHeader(WaveOutHandle hWaveOut, IntPtr lpWaveHdr, int cbwh);

            [DllImport("winmm.dll", EntryPoint = "waveOutWrite")]
            public static extern uint waveOutWrite(WaveOutHandle hWaveOut, IntPtr pwh, int cbwh);

            [DllImport("winmm.dll", EntryPoint = "waveOutReset")]
            public static extern uint waveOutReset(WaveOutHandle hWaveOut);

            /// <summary>
            /// The volume value packs the left channel in the low word and the right channel in the
            /// high word, each ranging from 0 to 0xFFFF.
            /// </summary>
            [DllImport("winmm.dll", EntryPoint = "waveOutGetVolume")]
            public static extern uint waveOutGetVolume(WaveOutHandle hWaveOut, out uint dwVolume);

            [DllImport("winmm.dll", EntryPoint = "waveOutSetVolume")]
            public static extern uint waveOutSetVolume(WaveOutHandle hWaveOut, uint dwVolume);
        }

        /// <summary>
        /// Owns a waveOut device handle. Disposing it closes the device through ReleaseHandle, and
        /// a value of zero or -1 counts as no handle.
        /// </summary>
        internal class WaveOutHandle : SafeHandleZeroOrMinusOneIsInvalid
        {
            /// <summary>
            /// Shared placeholder with a zero handle. It is assigned whenever no device is open, so
            /// IsInvalid checks never meet null.
            /// </summary>
            public static readonly WaveOutHandle Invalid = new WaveOutHandle();

            public WaveOutHandle() : base(true) { }

            protected override bool ReleaseHandle()
            {
                // Reports success only when waveOutClose returns MMSYSERR_NOERROR (0).
                return NativeMethods.waveOutClose(handle) == 0;
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Static, so one value is shared by every player. Setting it marks it dirty, so the next
        /// Play on any player writes it to the device instead of reading the device volume back.
        /// </summary>
        public static float MasterVolume 
        { 
            get { return m_masterVolume; } 
            set { m_masterVolume = value; m_volumeIsDirty = true; } 
        }
        
        public bool IsPlaying
        {
            get
            {
                // m_lock is a reentrant Monitor lock, so calling this from inside Play's lock,
                // with GetPlayingWaveHeader locking again, does not block.
                lock (m_lock)
                {
                    // True only while a handle is open and the header in unmanaged memory lacks
                    // WHDR_DONE. Re-reading that memory sees the flags the driver has set in
                    // place. With an open handle but no header, the empty header has flags 0, so
                    // this also returns true.
                    return m_handle.IsInvalid == false && (GetPlayingWaveHeader().dwFlags & WHDR_DONE) == 0;
                }
            }
        }

        /// <summary>
        /// Per-player factor applied to the sample values when a header is prepared, not to the
        /// device volume; 1.0 leaves the samples unchanged.
        /// </summary>
        public float Volume { get; set; } = 1.0f;

        /// <summary>
        /// When true, the device is opened with a function callback; otherwise it uses the window
        /// callback if a window handle is known, or no callback at all.
        /// </summary>
        public bool UseRealtimeCallback { get; set; }

        /// <summary>
        /// When true, the end of playback frees the header and closes the handle before Ended is
        /// raised.
        /// </summary>
        public bool AutoReset { get; set; }

        public string FileName { get; private set; }

        #endregion

        #region Events

        /// <summary>
        /// Raised inside Play after the buffer is written, while m_lock is held.
        /// </summary>
        public event EventHandler Started;

        /// <summary>
        /// Raised on the captured context when the device reports the buffer done, by callback or
        /// by window message; it is not raised for a device opened with no callback.
        /// </summary>
        public event EventHandler Ended;

        /// <summary>
        /// Carries the MMException, the file name and the name of the method that met the error.
        /// </summary>
        public event EventHandler<WaveOutPlayerErrorEventArgs> Failed;

        #endregion

        #region Private Fields

        /// <summary>
        /// Guards the handle, the header pointer and the loaded file across the calling thread and
        /// the completion paths.
        /// </summary>
        private object m_lock = new object();
        private WaveFile m_waveFile;
        /// <summary>
        /// Open sets this to false, so the next Play rebuilds the header from the new file.
        /// </summary>
        private bool m_waveHeaderIsReady;
        /// <summary>
        /// Context that Play, Stop, Reset and completion work are posted to; it is captured once,
        /// in the constructor.
        /// </summary>
        private SynchronizationContext m_syncContext;
        private Window m_window;
        private static float m_masterVolume = 1.0f;
        /// <summary>
        /// Starts true, so the first Play in the process pushes the master volume to the device.
        /// </summary>
        private static bool m_volumeIsDirty = true;
        /// <summary>
        /// Never null; holds WaveOutHandle.Invalid whenever no device is open.
        /// </summary>
        private WaveOutHandle m_handle = WaveOutHandle.Invalid;
        /// <summary>
        /// Unmanaged WaveHdr that the driver updates; its address is also matched against the
        /// lParam of MM_WOM_DONE messages.
        /// </summary>
        private IntPtr m_waveHeader = IntPtr.Zero;
        /// <summary>
        /// Keeps the callback delegate referenced, so the garbage collector does not collect it
        /// while winmm holds a pointer to it.
        /// </summary>
        private WaveOutProc m_waveOutCallBack;
        /// <summary>
        /// Stays zero until the window's handle is known; zero means no window callback is
        /// available.
        /// </summary>
        private IntPtr m_hWnd = IntPtr.Zero;

        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WaveOutPlayer(Window window)
        {
            // The constructor must run on the thread whose context should run playback work. A
            // null window leaves only the function callback or no callback.
            SetSynchronizationContext();
            PrepareWindowHandle(window);
            UseRealtimeCallback = false;
            AutoReset = true;
        }

        #endregion

        #region Public methods

        public void Open(string fileName)
        {
            try
            {
                lock (m_lock)
                {
                    // FileName is assigned before loading, so if loading throws, FileName names
                    // the new file while m_waveFile keeps the previous one.
                    FileName = fileName;
                    m_waveFile = new WaveFile(fileName);
                    m_waveHeaderIsReady = false;
                }
            }
            catch (MMException ex)
            {
                // Load errors are reported through Failed and are not thrown to the caller.
                OnFailed(ex, fileName);
            }
        }

        public void Play()
        {
            // The work runs inline when already on the captured context; otherwise it is posted,
            // and Play returns before it runs.
            PostToSynchronizationContextIfNeed(() =>
            {
                lock (m_lock)
                {
                    // Calling Play while the buffer is still out, or with nothing loaded, does
                    // nothing.
                    if (IsPlaying || m_waveFile == null)
                    {
                        return;
                    }

                    try
                    {
                        // The handle is reused across plays until Reset or AutoReset closes it.
                        if (m_handle.IsInvalid)
                        {
                            OpenWaveOutHandle();
                        }
                        // Runs after the handle is open, because ExecuteWithWaveOutDevice skips
                        // all work on an invalid handle.
                        GetOrSetVolume();
                        if (m_waveHeaderIsReady == false)
                        {
                            // Scales a copy of the file's audio by Volume and prepares the header
                            // against the current handle.
                            PrepareWaveHdr(AdjustAudioData(m_waveFile, Volume));
                        }
                        WriteWaveHdr();
                        OnStarted();
                    }
                    catch (MMException ex)
                    {
                        // A device failure is reported first, then the header and handle are
                        // freed, so the next Play starts from a fresh open.
                        OnFailed(ex, FileName);
                        ReleaseInternalResource();
                    }
                }
            });
        }

        public void Stop()
        {
            PostToSynchronizationContextIfNeed(() =>
            {
                lock (m_lock)
                {
                    if (m_handle.IsInvalid == false)
                    {
                        // waveOutReset stops output and marks the written buffer done, so
                        // IsPlaying turns false; the handle and header stay allocated.
                        var result = NativeMethods.waveOutReset(m_handle);
                        if (result != (uint)MMRESULT.MMSYSERR_NOERROR)
                        {
                            OnFailed(new MMException(result), FileName);
                        }
                    }
                }
            });
        }

        public void Reset()
        {
            PostToSynchronizationContextIfNeed(() =>
            {
                lock (m_lock)
                {
                    if (m_handle.IsInvalid == false)
                    {
                        // Frees the header and closes the device; the next Play reopens it.
                        ReleaseInternalResource();
                    }
                }
            });
        }

        #endregion

        #region Private methods

        // アプリケーションがCallback関数のコンテキスト(SynchronizationContext)を
        // 制御する場合に便利なように内部で保持したコンテキストを
        // セットするように対応
        // Callback関数は ThreadPool で動いてしまうので、
        // Callback内で内部コンテキストを更新しても意味がない
        private void SetSynchronizationContext()
        {
            // With no current context, a plain SynchronizationContext is created; its Post runs
            // work on the thread pool.
            if (m_syncContext == null)
            {
                if (SynchronizationContext.Current == null)
                {
                    m_syncContext = new SynchronizationContext();
                }
                else
                {
                    m_syncContext = SynchronizationContext.Current;
                }
            }
            // Installs the captured context as current on the constructing thread, so work
            // requested from that thread runs inline.
            SynchronizationContext.SetSynchronizationContext(m_syncContext);
        }

        private void PostToSynchronizationContextIfNeed(Action action)
        {
            // The comparison is by reference, so only the exact captured context counts as already
            // being there. Thread-pool threads under a plain context have no current context, so
            // their work is posted.
            if (m_syncContext == null || m_syncContext == SynchronizationContext.Current)
            {
                action();
            }
            else
            {
                m_syncContext.Post((o) => action(), null);
            }
        }

        private void PostToWindowDispatcherIfNeed(Action action)
        {
            // A WPF Window may only be touched on its own thread, so the work moves to its
            // dispatcher unless it is already there; InvokeAsync returns without waiting.
            if (m_window == null || m_window.Dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                m_window.Dispatcher.InvokeAsync(action);
            }
        }

        private void PrepareWindowHandle(Window window)
        {
            m_window = window;
            if (m_window != null)
            {
                PostToWindowDispatcherIfNeed(() =>
                {
                    // The handle is zero until the window's HWND exists; in that case it is read
                    // later, in SourceInitialized.
                    var windowHandle = new WindowInteropHelper(m_window).Handle;
                    if (windowHandle != IntPtr.Zero)
                    {
                        m_hWnd = windowHandle;
                    }
                    else
                    {
                        m_window.SourceInitialized += (s, e) =>
                        {
                            m_hWnd = new WindowInteropHelper(m_window).Handle;
                        };
                    }
                });
            }
        }

        private void PrepareWindowMessageHandler()
        {
            // The hook added to the window's HwndSource sees every message of that window; with no
            // handle, nothing is hooked.
            if (m_hWnd != IntPtr.Zero)
            {
                HwndSource.FromHwnd(m_hWnd).AddHook(WaveOutWindowMessageHook);
            }
        }

        private void ReleaseWindowMessageHandler()
        {
            if (m_hWnd != IntPtr.Zero)
            {
                HwndSource.FromHwnd(m_hWnd).RemoveHook(WaveOutWindowMessageHook);
            }
        }

        private void OpenWaveOutHandle()
        {
            const int CALLBACK_FUNCTION = 0x00030000;
            const int CALLBACK_WINDOW = 0x00010000;
            const int CALLBACK_NONE = 0x00000000;
            var format = m_waveFile.WaveFormat;
            uint result;
            // A fresh handle object is passed by ref, and waveOutOpen fills it with the opened
            // device.
            m_handle = new WaveOutHandle();
            if (UseRealtimeCallback)
            {
                if (m_waveOutCallBack == null)
                {
                    m_waveOutCallBack = WaveOutCallBack;
                }
                // -1 is WAVE_MAPPER, which lets Windows pick the output device; the driver calls
                // WaveOutCallBack directly.
                result = NativeMethods.waveOutOpen(ref m_handle, -1, ref format, m_waveOutCallBack, IntPtr.Zero, CALLBACK_FUNCTION);
            }
            else if (m_hWnd != IntPtr.Zero)
            {
                // The hook is added before opening, so it is already in place when messages from
                // the device arrive.
                PrepareWindowMessageHandler();
                result = NativeMethods.waveOutOpen(ref m_handle, -1, ref format, m_hWnd, IntPtr.Zero, CALLBACK_WINDOW);
            }
            else
            {
                // No completion notice is requested here, so Ended is not raised for this play.
                result = NativeMethods.waveOutOpen(ref m_handle, -1, ref format, IntPtr.Zero, IntPtr.Zero, CALLBACK_NONE);
            }

            // On failure, m_handle still holds the new object; the catch in Play disposes it
            // through ReleaseInternalResource.
            if (result != (uint)MMRESULT.MMSYSERR_NOERROR)
            {
                throw new MMException(result);
            }
        }

        private static byte[] AdjustAudioData(WaveFile waveFile, float multiplier)
        {
            var buffer = waveFile.AudioData;
            byte[] adjusted = new byte[buffer.Length];

            // 16-bit samples are signed pairs read with BitConverter; for example, sample 1000
            // with multiplier 0.5 becomes 500.
            if (waveFile.WaveFormat.wBitsPerSample == 16)
            {
                for (int i = 0; i < buffer.Length; i += 2)
                {
                    byte[] ba = BitConverter.GetBytes((Int16)(BitConverter.ToInt16(buffer, i) * multiplier));
                    adjusted[i] = ba[0];
                    adjusted[i + 1] = ba[1];
                }
            }
            else if (waveFile.WaveFormat.wBitsPerSample == 8)
            {
                for (int i = 0; i < buffer.Length; i++)
                {
                    // 8-bit samples are unsigned around 128: byte 200 at 0.5 gives (72 × 0.5) +
                    // 128 = 164.
                    adjusted[i] = (byte)(((buffer[i] - 128) * multiplier) + 128);
                }
            }
            else
            {
                // Other bit depths are returned unscaled, as the file's own array rather than the
                // fresh copy.
                adjusted = buffer;
            }

            return adjusted;
        }

        private void PrepareWaveHdr(byte[] buffer)
        {
            // A null buffer is treated as an unusable format.
            if (buffer == null)
            {
                throw new MMException(MMRESULT.WAVERR_BADFORMAT);
            }

            // A header from an earlier play is unprepared and freed first; if that throws, the new
            // header is not built.
            if (m_waveHeader != IntPtr.Zero)
            {
                UnprepareWaveHeader();
                m_waveHeader = IntPtr.Zero;
            }

            IntPtr pointerData = IntPtr.Zero;
            IntPtr pointerHeader = IntPtr.Zero;
            try
            {
                WaveHdr header = new WaveHdr();
                // The audio and the header both live in unmanaged memory, because the driver reads
                // the data and writes the header flags after this method returns, and managed
                // objects can move.
                pointerData = Marshal.AllocHGlobal(buffer.Length);
                Marshal.Copy(buffer, 0, pointerData, buffer.Length);
                header.lpData = pointerData;
                header.dwBufferLength = (uint)buffer.Length;
                header.dwFlags = 0;

                pointerHeader = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WaveHdr)));
                Marshal.StructureToPtr(header, pointerHeader, false);

                // Preparing readies the buffer for the device; waveOutUnprepareHeader must undo
                // this before the memory is freed.
                uint result = NativeMethods.waveOutPrepareHeader(
                    m_handle,
                    pointerHeader,
                    Marshal.SizeOf(typeof(WaveHdr)));

                if (result != (uint)MMRESULT.MMSYSERR_NOERROR)
                {
                    throw new MMException(result);
                }

                // Only a successfully prepared header is stored, so after this method m_waveHeader
                // is either zero or a prepared header.
                m_waveHeader = pointerHeader;
            }
            catch (Exception)
            {
                // On any failure, both blocks are freed and the exception is rethrown.
                if (pointerData != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pointerData);
                }
                if (pointerHeader != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pointerHeader);
                }
                throw;
            }
        }

        private void WriteWaveHdr()
        {
            // Queues the prepared header and returns at once while the device plays
            // asynchronously.
            var result = NativeMethods.waveOutWrite(m_handle, m_waveHeader, Marshal.SizeOf(typeof(WaveHdr)));
            if (result != (uint)MMRESULT.MMSYSERR_NOERROR)
            {
                throw new MMException(result);
            }
        }

        /// <summary>
        /// Message winmm sends, to the callback or to the window, when a written buffer is done.
        /// </summary>
        private const int MM_WOM_DONE = 0x3BD;

        private void WaveOutCallBack(IntPtr hDriver, int uMsg, int dwUser, IntPtr waveHdr, int dwParam2)
        {
            // Only completion is acted on, and other messages pass through. The work is posted, so
            // unpreparing and closing do not run inside the driver's callback.
            if (uMsg == MM_WOM_DONE)
            {
                PostToSynchronizationContextIfNeed(() =>
                {
                    lock (m_lock)
                    {
                        if (AutoReset)
                        {
                            ReleaseInternalResource();
                        }
                        OnEnded();
                    }
                });
            }
        }

        private IntPtr WaveOutWindowMessageHook(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // lParam carries the address of the finished header; comparing it with m_waveHeader
            // skips completions from other players that share the window.
            if (msg == MM_WOM_DONE && lParam == m_waveHeader)
            {
                PostToSynchronizationContextIfNeed(() =>
                {
                    lock (m_lock)
                    {
                        if (AutoReset)
                        {
                            ReleaseInternalResource();
                        }
                        OnEnded();
                    }
                });
                // Marks the message as consumed by this hook.
                handled = true;
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// currentMethod receives the caller's name, such as Play or WaveOutCallBack, for the
        /// Failed event.
        /// </summary>
        private void ReleaseInternalResource([CallerMemberName] string currentMethod = "")
        {
            // The header is unprepared before the handle closes, because unpreparing needs the
            // open handle. An unprepare error is reported but does not stop the close or the hook
            // removal.
            try
            {
                UnprepareWaveHeader();
            }
            catch (MMException ex)
            {
                OnFailed(ex, FileName, currentMethod);
            }

            CloseWaveOutHandle();
            ReleaseWindowMessageHandler();
        }

        private void UnprepareWaveHeader()
        {
            if (m_waveHeader != IntPtr.Zero)
            {
                // Read first, so the data pointer is still known after the header block is freed.
                var header = (WaveHdr)Marshal.PtrToStructure(m_waveHeader, typeof(WaveHdr));

                uint result = NativeMethods.waveOutUnprepareHeader(m_handle, m_waveHeader, Marshal.SizeOf(typeof(WaveHdr)));

                // While the driver still plays the buffer, both blocks are kept and m_waveHeader
                // stays set, so memory the device reads is not freed.
                if (result != (uint)MMRESULT.WAVERR_STILLPLAYING)
                {
                    Marshal.FreeHGlobal(header.lpData);
                    Marshal.FreeHGlobal(m_waveHeader);
                    m_waveHeader = IntPtr.Zero;
                }

                // These results are thrown after any freeing; any other error code is ignored.
                if (result == (uint)MMRESULT.MMSYSERR_INVALIDHANDLE
                    || result == (uint)MMRESULT.MMSYSERR_NODRIVER
                    || result == (uint)MMRESULT.MMSYSERR_NOMEM
                    || result == (uint)MMRESULT.WAVERR_STILLPLAYING)
                {
                    throw new MMException(result);
                }
            }
        }

        private void CloseWaveOutHandle()
        {
            // The field switches to Invalid before disposing, so later checks never see a closed
            // handle object; disposing closes the device through ReleaseHandle.
            WaveOutHandle temporary = m_handle;
            m_handle = WaveOutHandle.Invalid;
            temporary.Dispose();
        }

        private WaveHdr GetPlayingWaveHeader()
        {
            lock (m_lock)
            {
                // Without a handle or a header, an empty WaveHdr with zero flags is returned.
                if (m_handle.IsInvalid == false && m_waveHeader != IntPtr.Zero)
                {
                    return (WaveHdr)Marshal.PtrToStructure(m_waveHeader, typeof(WaveHdr));
                }
                else
                {
                    return new WaveHdr();
                }
            }
        }

        private void GetOrSetVolume()
        {
            if (m_volumeIsDirty)
            {
                // MasterVolume 0.5 gives 0.5 × 0xFFFF = 32767.5, truncated to 0x7FFF, and is
                // packed as 0x7FFF7FFF for both channels.
                ushort value = (ushort)(MasterVolume * 0xFFFF);
                uint volume = (uint)((value << 16) + value);
                ExecuteWithWaveOutDevice((h) =>
                {
                    return NativeMethods.waveOutSetVolume(h, volume);
                });
                // Cleared after writing; a volume change reaches the device only on a later Play.
                m_volumeIsDirty = false;
            }
            else
            {
                uint volume = 0;
                ExecuteWithWaveOutDevice((h) =>
                {
                    return NativeMethods.waveOutGetVolume(h, out volume);
                });
                // Otherwise the low word (left channel) of the device volume becomes the master
                // volume, so 0x8000 gives about 0.5. Assigning the field directly keeps the dirty
                // flag clear.
                m_masterVolume = (volume & 0xFFFF) / (float)0xFFFF;
            }
        }

        /// <summary>
        /// Does nothing when no device is open; any non-zero result becomes an MMException.
        /// </summary>
        private void ExecuteWithWaveOutDevice(Func<WaveOutHandle, uint> waveOutAction)
        {
            if (m_handle.IsInvalid == false)
            {
                var result = waveOutAction(m_handle);
                if (result != (uint)MMRESULT.MMSYSERR_NOERROR)
                {
                    throw new MMException(result);
                }
            }
        }

        private void OnStarted()
        {
            Started?.Invoke(this, EventArgs.Empty);
        }

        private void OnEnded()
        {
            Ended?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised synchronously on the reporting thread, often while m_lock is held.
        /// </summary>
        private void OnFailed(MMException ex, string fileName, [CallerMemberName] string currentMethod = "")
        {
            Failed?.Invoke(this, new WaveOutPlayerErrorEventArgs(ex, fileName, currentMethod));
        }

        #endregion

        #region IDisposable Support

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both Dispose() and the finalizer end here, and the only work done is Stop, which is
        /// posted like any other call.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Stop();
        }

        ~WaveOutPlayer()
        {
            Dispose(false);
        }

        #endregion
    }

    /// <summary>
    /// Event data for Failed; every value is set once, in the constructor.
    /// </summary>
    public class WaveOutPlayerErrorEventArgs : EventArgs
    {
        public MMException Exception { get; private set; }

        public string FileName { get; private set; }

        /// <summary>
        /// The name supplied by CallerMemberName where the error was reported.
        /// </summary>
        public string CurrentMethod { get; private set; }

        public WaveOutPlayerErrorEventArgs(MMException exception, string fileName, string currentMethod)
        {
            Exception = exception;
            FileName = fileName;
            CurrentMethod = currentMethod;
        }
    }
}
