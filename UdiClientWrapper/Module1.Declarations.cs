// The types and members that Module1.cs (the managed half of the C++/CLI UdiClientWrapper, as a
// decompiler left it) uses and that the native half declared: only what the file uses. Types the
// code only points at are empty structs; types whose layout it reads keep the 32-bit native layout
// that its offsets imply. Natives are bodiless externs, as the file declares its own.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these static value-type fields at one address for its
    /// whole lifetime, so pointers to the field that native or managed code holds stay valid while
    /// the garbage collector runs.
    /// </summary>
    [FixedAddressValueType] internal static bool oa;
    [FixedAddressValueType] internal static bool oh;
    [FixedAddressValueType] internal static bool ny;
    [FixedAddressValueType] internal static bool oe;
    [FixedAddressValueType] internal static int ob;
    [FixedAddressValueType] internal static uint __exit_list_size;
    /// <summary>
    /// Each of these is a pointer to a slot that holds a parameterless function pointer, so
    /// stepping it by one moves by one pointer size, which is 4 bytes in a 32-bit process.
    /// </summary>
    [FixedAddressValueType] internal static delegate*<void>* __onexitbegin_m;
    [FixedAddressValueType] internal static delegate*<void>* __onexitend_m;
    [FixedAddressValueType] internal static std._Fac_node* facetList;
    [FixedAddressValueType] internal static uint __scrt_native_dllmain_reason;
    [FixedAddressValueType] internal static __scrt_native_startup_state __scrt_current_native_startup_state;

    /// <summary>
    /// Each extern marked MethodImplOptions.Unmanaged has no managed body: it runs as unmanaged
    /// code, and its pointer arguments are passed as raw addresses.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void TidyWideStringVector(std.WideStringVector* p0);
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void vd(std.WideStringVector* p0);
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void ReallocateAndEmplaceHead(std.HeadVector* p0, uint p1, UdiClientWrapper.HeadNumber* p2, UdiClientWrapper.HeadType* p3);
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void vj(std.WideStringStream* p0);
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void TidyDoubleVector(std.DoubleVector* p0);
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void ThrowHeadVectorTooLong();
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void ReallocateHeads(std.HeadVector* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void TidyHeadVector(std.HeadVector* p0);
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void ThrowDoubleVectorTooLong();
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void ThrowWideStringVectorTooLong();
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void MoveConstructWideString(uint p0, std.WideString* p1);
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void CopyConstructWideString(uint p0, std.WideString* p1);
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void ReallocateAndEmplaceWideStringMove(std.WideStringVector* p0, uint p1, std.WideString* p2);
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void ReallocateAndEmplaceWideStringCopy(std.WideStringVector* p0, uint p1, std.WideString* p2);
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern std.WideString* AssignWideChars(std.WideString* p0, char* p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern int CompareWideStrings(std.WideString* p0, std.WideString* p1);
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern int _atexit_m(delegate*<void> p0);
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void sz();
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void abu();
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern bool zz();
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern bool aaa();
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void aad();
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void aar(b.LanguageSupport* p0);
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void aau();
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void _app_exit_callback();
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void _exit_callback();
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void StoreLockObject(object p0);
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern object LoadLockObject();
    [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void FreeLockObject();

    // The destructor of the Udi object's managed client handle (msclr): managed code, not native.
    [System.Security.SecurityCriticalAttribute()]
    internal static void DestroyUdiClientRoot(msclr.UdiClientRoot* p0)
    {
        // The client is reset first because this call is given p0, which the next line frees.
        ResetUdiClient(p0,null);
        // The root pointer is cast to the handle type, so the root and its handle are treated as
        // starting at the same address.
        FreeUdiClientHandle((UdiClientHandle*)p0);
    }
}

/// <summary>
/// These structs have no fields, so sizeof gives 1 for each and adding 1 to a pointer to one moves
/// by a single byte.
/// </summary>
internal struct ErrorMessageHandle { }
internal struct UdiClientHandle { }
internal struct _GUID { }
internal struct _EXCEPTION_POINTERS { }
internal struct __std_exception_data { }
internal struct _s__ThrowInfo { }
/// <summary>
/// The only member, uninitialized, has the value 0, which is the default of any field of this type,
/// so __scrt_current_native_startup_state starts there.
/// </summary>
internal enum __scrt_native_startup_state { uninitialized }

namespace std
{
    internal struct NarrowString { }
    internal struct bg { }
    internal struct WideString { }
    internal struct WideStringTree { }
    internal struct bm { }
    internal struct bn { }
    internal struct WideStreamBuffer { }
    internal struct WideIos { }
    internal struct bq { }
    internal struct br { }
    internal struct bt { internal struct _Bxty { } }
    internal struct bu { internal struct _Bxty { } }
    internal struct bw { }
    internal struct WideCharAllocator { }
    internal struct ca { }
    internal struct TreeNode { }
    internal struct TreeNodeAllocator { }
    internal struct TreeIterator { }
    internal struct WideStringVector { }
    internal struct WideStringAllocator { }
    internal struct WideStringIterator { }
    internal struct HeadVector { }
    internal struct WideStringStream { }
    internal struct DoubleVector { }
    internal struct fc { }
    internal struct HeadAllocator { }
    internal struct UdiPointer { }
    internal struct WideStringBuffer { }
    internal struct DoubleAllocator { }
    internal struct ft { }
    internal struct ios_base { }
    internal struct _Lockit { }
    internal struct _Fac_node { }
    internal struct _Facet_base { }
    internal struct locale { internal struct id { } internal struct facet { } internal struct _Locimp { } }
}

namespace msclr
{
    internal struct UdiClientRoot { }
}

namespace msclr.interop.details
{
    internal struct CharBuffer { }
}

namespace b
{
    /// <summary>
    /// NotStarted is 0, the value that any new Progress field holds.
    /// </summary>
    internal enum Progress { NotStarted }

    internal struct LanguageSupport { }

    internal class ThisModule { }

    /// <summary>
    /// Both constructors pass their arguments to Exception, so Message and InnerException are
    /// whatever the caller gave.
    /// </summary>
    internal class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message) { }

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// It derives from ModuleLoadException, so a catch for that type also catches this one.
    /// </summary>
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
        }
    }

    internal class ModuleUninitializer
    {
        internal static class _ModuleUninitializer
        {
            /// <summary>
            /// Each call adds one more subscription, so a handler added twice runs twice when the
            /// domain unloads, and nothing here removes it.
            /// </summary>
            internal static void AddHandler(EventHandler handler)
            {
                AppDomain.CurrentDomain.DomainUnload += handler;
            }
        }
    }
}

namespace UdiClientWrapper
{
    internal enum HeadNumber { }

    /// <summary>
    /// The members take the values 0 to 9 in the order written: State is 0, Pmt 1, Numeric1 to
    /// Numeric5 2 to 6, Alpha 7, Alpha1 8 and Alpha2 9. Inserting a member shifts every value after
    /// it.
    /// </summary>
    internal enum HeadType { State, Pmt, Numeric1, Numeric2, Numeric3, Numeric4, Numeric5, Alpha, Alpha1, Alpha2 }

    /// <summary>
    /// Two ints in declaration order: number at +0 and type at +4, 8 bytes in all.
    /// </summary>
    internal struct UdiHead
    {
        internal int number;
        internal int type;
    }

    internal struct Udi { }

    /// <summary>Udi* at +0, string vector at +4, ready flag at +16, head vector at +44/+48/+52,
    /// PMT flag at +0x38, client timeout at +68, connection timeout at +72.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 76)]
    internal struct CUdiClientIf
    {
        /// <summary>
        /// Each kind has its own bit, so kinds combine with |. Numeric and alpha heads together are
        /// 1 | 2 = 3, and a single kind is tested with (value &amp; cAlphaHeads) != 0.
        /// </summary>
        [Flags]
        internal enum kindOfHeads { cNumericHeads = 1, cAlphaHeads = 2, cPmtHeads = 4, cStateHeads = 8 }
    }
}

namespace UdiClientWrapper.c.__l2 { internal struct fp { } }
namespace UdiClientWrapper.d.__l2 { internal struct fo { } }
namespace UdiClientWrapper.e.__l2 { internal struct fn { } }
namespace UdiClientWrapper.f.__l2 { internal struct fq { } }
namespace UdiClientWrapper.g.__l2 { internal struct fs { } }
namespace UdiClientWrapper.h.__l2 { internal struct fr { } }
namespace UdiClientWrapper.i.__l2 { internal struct fh { } }
namespace UdiClientWrapper.j.__l2 { internal struct fm { } }
namespace UdiClientWrapper.k.__l2 { internal struct fj { } }
namespace UdiClientWrapper.u.__l2 { internal struct el { } }
namespace UdiClientWrapper.y.__l2 { internal struct fa { } }
