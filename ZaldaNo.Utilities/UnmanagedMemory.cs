/*
 * Owns one block of unmanaged memory allocated with Marshal.AllocHGlobal and releases it on
 * Dispose, or through the finalizer if Dispose is never called.
 */
using System;
using System.Runtime.InteropServices;

namespace ZaldaNo.Utilities
{
    /// <summary>
    /// 非管理メモリ領域を取り扱うためのクラスです。
    /// </summary>
    public sealed class UnmanagedMemory : IDisposable
    {
        public IntPtr Ptr { get; set; }

        public UnmanagedMemory(int length)
        {
            // length is in bytes; failure to allocate throws OutOfMemoryException.
            this.Ptr = Marshal.AllocHGlobal(length);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Once the block is freed, the finalizer is no longer needed.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (this.Ptr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(this.Ptr);
                // Resetting to IntPtr.Zero makes a second Dispose, or a later finalizer run, skip
                // the free.
                this.Ptr = IntPtr.Zero;
            }
        }

        ~UnmanagedMemory()
        {
            this.Dispose(false);
        }
    }
}
