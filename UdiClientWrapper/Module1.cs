using System;
using System.Diagnostics;

using ZaldaNo.Udi;
using ZaldaNo.Udi.Client;
using ZaldaNo.Utilities;

using log4net;

internal unsafe partial class Module1
{
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
    internal static b.Progress vtablesProgress;
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
    internal static int uninitialized;
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
    internal static b.Progress nativeProgress;
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
    internal static int domainEntered;
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
    internal static b.Progress perProcessProgress;
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
    internal static bool isDefaultDomain;
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
    internal static b.Progress perAppDomainProgress;
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
    internal static delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// SetLockObject clears this, and GetLockHandle returns null while it is null.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
    internal static void* lockHandle;
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
    internal static int lockRefCount;
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
    internal static uint __exit_list_size_app_domain;
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
    internal static delegate*<void>* __onexitbegin_app_domain;
    /// <summary>
    /// A pointer stored through EncodePointer must be read back through DecodePointer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll",EntryPoint="DecodePointer")]
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical()]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void* DecodePointer( void* _Ptr );
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll",EntryPoint="EncodePointer")]
    [System.Security.SecurityCritical()]
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void* EncodePointer( void* _Ptr );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void _invalid_parameter_noinfo_noreturn();
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern int __CxxQueryExceptionSize();
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void _CxxThrowException( void* p0,_s__ThrowInfo* p1 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern int __CxxDetectRethrow( void* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void __CxxUnregisterExceptionObject( void* p0,int p1 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern int __CxxExceptionFilter( void* p0,void* p1,int p2,void* p3 );
    /// <summary>
    /// Callers pass the byte size the block was requested with: 8 for Udi objects and facet nodes,
    /// 44 for tree nodes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged|System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    internal static extern void delete( void* p0,uint p1 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void __std_exception_copy( __std_exception_data* p0,__std_exception_data* p1 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void aby( sbyte* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged|System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    internal static extern void* @new( uint p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern int __CxxRegisterExceptionObject( void* p0,void* p1 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void* memmove( void* p0,void* p1,uint p2 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged|System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    internal static extern void abz( void* p0,uint p1 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void __std_exception_destroy( __std_exception_data* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern int WideCharToMultiByte( uint p0,uint p1,char* p2,int p3,sbyte* p4,int p5,sbyte* p6,int* p7 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged|System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    internal static extern void* aca( uint p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged|System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    internal static extern void abz( void* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern uint acb( std.locale.id* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U2)]
    internal static extern char acc( std.bg* p0,sbyte p1 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern uint acd( std.locale.facet** p0,std.locale* p1 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern bool ace( std.ios_base* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern int acf( std.ios_base* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern long acg( std.ios_base* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern long acg( std.ios_base* p0,long p1 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern std.locale* ach( std.ios_base* p0,std.locale* p1 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void aci( std.bm* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern std.bn* acj( std.bn* p0,int p1 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void ack( std.WideStreamBuffer* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void acl( std.WideIos* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern std.bm* acm( std.bm* p0,std.WideStreamBuffer* p1,int p2 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern char* acn( std.WideStreamBuffer* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void aco( std.WideStreamBuffer* p0,char* p1,char* p2,char* p3 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern char* acp( std.WideStreamBuffer* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void acq( std.WideStreamBuffer* p0,char* p1,char* p2,char* p3 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void BumpReadPosition( std.WideStreamBuffer* p0,int p1 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern char* acs( std.WideStreamBuffer* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern char* act( std.WideStreamBuffer* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern char* ReadPosition( std.WideStreamBuffer* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern char* ReadStart( std.WideStreamBuffer* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern std.WideIos* acw( std.WideIos* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U2)]
    internal static extern char acx( std.WideIos* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern std.WideStreamBuffer* acy( std.WideIos* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void acz( std.WideIos* p0,int p1,[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern std.bn* ada( std.bn* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void adb( std.bn* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void aco( std.WideStreamBuffer* p0,char* p1,char* p2 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern char* adc( std.WideStreamBuffer* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern std.WideStreamBuffer* ade( std.WideStreamBuffer* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern std.bn* adf( std.WideIos* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern ushort adg( std.WideStreamBuffer* p0,[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U2)] char p1 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern long adj( std.WideStreamBuffer* p0,char* p1,long p2 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern int mbstowcs_s( uint* p0,char* p1,uint p2,sbyte* p3,uint p4 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern char* _wsetlocale( int p0,char* p1 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern char* wcsstr( char* p0,char* p1 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern int* _errno();
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void _invalid_parameter_noinfo();
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern int wcscpy_s( char* p0,uint p1,char* p2 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern int _wsplitpath_s( char* p0,char* p1,uint p2,char* p3,uint p4,char* p5,uint p6,char* p7,uint p8 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern int _wmakepath_s( char* p0,uint p1,char* p2,char* p3,char* p4,char* p5 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void adk( sbyte* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void adl( sbyte* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern bool adm();
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern std.locale._Locimp* adn();
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern std._Lockit* ado( std._Lockit* p0,int p1 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void adp( std._Lockit* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern int wcstol( char* p0,char** p1,int p2 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged|System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    internal static extern void* _getFiberPtrId();
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void _cexit();
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void Sleep( uint p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void abort();
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged|System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    internal static extern void __security_init_cookie();
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern int __FrameUnwindFilter( _EXCEPTION_POINTERS* p0 );
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void terminate();
    /// <summary>
    /// Writes the number at +0 and the type at +4, matching UdiHead's field order.
    /// </summary>
    internal static UdiClientWrapper.UdiHead* ConstructUdiHead(UdiClientWrapper.UdiHead* t,UdiClientWrapper.HeadNumber headNumber,UdiClientWrapper.HeadType headType)
    {
        *((int*)t) = (int)headNumber;
        *((int*)t + 1) = (int)headType;
        return t;
    }
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static UdiClientWrapper.UdiHead* ConstructUdiHead(UdiClientWrapper.UdiHead* t,UdiClientWrapper.UdiHead* head)
    {
        *((int*)t) = *((int*)head);
        *((int*)t + 1) = *((int*)head + 1);
        return t;
    }
    internal static void DestroyTrivial(std.bq* t)
    {
    }
    internal static void DestroyTrivial(std.br* t)
    {
    }
    /// <summary>
    /// The first word holds the head node pointer, which is handed back as a 44-byte tree node.
    /// </summary>
    internal static void FreeListHead(std.bw* t)
    {
        DeallocateTreeNode((std.TreeNodeAllocator*)t,(std.TreeNode*)*((int*)t));
    }
    internal static void DestroyTrivial(std.bt._Bxty* t)
    {
    }
    internal static void DestroyTrivial(std.bu._Bxty* t)
    {
    }
    internal static uint StringMaxSize(std.NarrowString* t)
    {
        // This is 0x7FFFFFFF.
        return ~0x80000000;
    }
    internal static uint StringMaxSize(std.WideString* t)
    {
        return 2147483646;
    }
    internal static char* AllocateChars(std.WideCharAllocator* t,uint _Count)
    {
        uint _Bytes = _Count << 1;
        void* _Ptr;

        if (~0x80000000 < _Count)
            _Ptr = AllocateAligned(uint.MaxValue);
        else if (_Bytes >= 0x1000)
            _Ptr = AllocateAligned(_Bytes);
        else if (_Bytes != 0)
            _Ptr = @new(_Bytes);
        else
            _Ptr = null;

        return ((char*)_Ptr);
    }
    internal static std.TreeIterator* ConstructTreeIterator(std.TreeIterator* t,std.TreeNode* _Pnode,std.ca* _Plist)
    {
        *(int*)t = (int)_Pnode;
        return t;
    }
    /// <summary>
    /// Tree nodes are 44 bytes, and 97612893 is the largest count whose size fits in 32 bits
    /// (97612893 * 44 = 4294967292). Past it the request becomes uint.MaxValue. The size thresholds
    /// are the same as in AllocateChars.
    /// </summary>
    internal static std.TreeNode* AllocateTreeNodes(std.TreeNodeAllocator* t,uint _Count)
    {
        uint _Bytes = _Count * 44;
        void* _Ptr;

        if (97612893 < _Count)
            _Ptr = AllocateAligned(uint.MaxValue);
        else if (_Bytes >= 0x1000)
            _Ptr = AllocateAligned(_Bytes);
        else if (_Bytes != 0)
            _Ptr = @new(_Bytes);
        else
            _Ptr = null;

        return ((std.TreeNode*)_Ptr);
    }
    internal static void DeallocateTreeNode(std.TreeNodeAllocator* _Al,std.TreeNode* _Ptr)
    {
        // The size must match the 44 bytes used by AllocateTreeNodes.
        delete(( void* )_Ptr,44);
    }
    /// <summary>
    /// Large-block allocation for 32-bit pointers. It requests 35 extra bytes: 31 for rounding up
    /// to a 32-byte boundary and 4 to hold the raw block address just before the returned pointer,
    /// where releasing code must read it back. Block 0x1000 gives 0x1023 &amp; ~31 = 0x1020, with
    /// 0x1000 stored at 0x101C.
    /// </summary>
    internal static void* AllocateAligned(uint _Bytes)
    {
        uint _Size = _Bytes + 35;

        uint _Oversize;
        // If adding 35 wraps, the size is forced to uint.MaxValue so the request can never shrink.
        if (_Size > _Bytes)
            _Oversize = _Size;
        else
            _Oversize = uint.MaxValue;

        _Size = _Oversize;

        uint _Block;
        _Block = (uint)@new(_Size);

        if (_Block != 0)
        {
            void*  _User_ptr;

            // The result is always at least 4 bytes past the block start, so the stored word never
            // lies before the block.
            _User_ptr = (void*)((_Block + 35) & ~31u);
            *((uint*) _User_ptr - 1) = _Block;

            return _User_ptr;
        }

        // A null block goes to _invalid_parameter_noinfo_noreturn.
        _invalid_parameter_noinfo_noreturn();

        return null;
    }
    /// <summary>
    /// Returns the first node whose key is not less than _Keyval, or the head node when every key
    /// is smaller. Node layout: left at +0, parent at +4, right at +8, nil flag byte at +13, key
    /// string at +16. The head's +4 word is the root.
    /// </summary>
    internal static std.TreeNode* LowerBound(std.WideStringTree* t,std.WideString* _Keyval)
    {
        std.TreeNode*  _Pnode = (std.TreeNode*)*(int*)t;
        std.TreeNode*  _Trynode = (std.TreeNode*)*((int*)_Pnode + 1);

        while (*((sbyte*)_Trynode + 13) == 0)
        {
            if (CompareWideStrings((std.WideString*)((int*)_Trynode + 4),_Keyval) < 0)
                _Trynode = (std.TreeNode*)*((int*)_Trynode + 2);
            else
            {
                _Pnode = _Trynode;
                _Trynode = (std.TreeNode*)*(int*)_Trynode;
            }
        }

        return (_Pnode);
    }
    internal static void FreeTreeNode(std.bw* t,std.TreeNode* _Pnode)
    {
        DeallocateTreeNode((std.TreeNodeAllocator*)t,_Pnode);
    }
    /// <summary>
    /// Compares exactly _Count UTF-16 units without stopping at a terminator. Returns -1 or 1 by
    /// the first unequal unit compared as unsigned values, and 0 when all match.
    /// </summary>
    internal static int CompareChars(char* _First1,char* _First2,uint _Count)
    {
        char* _UFirst1 = _First1;
        char* _UFirst2 = _First2;
        uint _UCount = _Count;

        while (0 < _UCount)
        {
            if (*_UFirst1 != *_UFirst2)
            {
                int _Ans = -1;
                if (*_UFirst2 <= *_UFirst1)
                    _Ans = -_Ans;

                return (_Ans);
            }

            _UFirst1++;
            _UFirst2++;
            _UCount -= 1;
        }

        return ( 0);
    }
    internal static void DestroyStringVector(std.WideStringVector* t)
    {
        TidyWideStringVector(t);
    }
    /// <summary>
    /// Vectors are three words: first, last and end of storage. The move releases t's storage,
    /// takes _Right's words and zeroes _Right so its later destruction releases nothing. The self
    /// check keeps a vector from releasing its own buffer.
    /// </summary>
    internal static std.WideStringVector* MoveAssignStringVector(std.WideStringVector* t,std.WideStringVector* _Right)
    {
        if (t != _Right)
        {
            TidyWideStringVector(t);
            *(int*)t = *(int*)_Right;
            *((int*)t + 1) = *((int*)_Right + 1);
            *((int*)t + 2) = *((int*)_Right + 2);
            *(int*)_Right = 0;
            *((int*)_Right + 1) = 0;
            *((int*)_Right + 2) = 0;
        }

        return (t);
    }
    /// <summary>
    /// t is raw memory here, so nothing is released before the words are taken. _Right is left
    /// empty.
    /// </summary>
    internal static std.WideStringVector* MoveConstructStringVector(std.WideStringVector* t,std.WideStringVector* _Right)
    {
        *(int*)t = *(int*)_Right;
        *((int*)t + 1) = *((int*)_Right + 1);
        *((int*)t + 2) = *((int*)_Right + 2);
        *(int*)_Right = 0;
        *((int*)_Right + 1) = 0;
        *((int*)_Right + 2) = 0;
        return (t);
    }
    internal static void ReleaseMarshalBuffer(msclr.interop.details.CharBuffer* t)
    {
        abz((void*)*((int*)t));
    }
    /// <summary>
    /// The slot's first word is a GCHandle as IntPtr, and its target is cast without a type test.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static ZaldaNo.Udi.Client.UdiClient GetUdiClient(UdiClientHandle* t)
    {
        return (ZaldaNo.Udi.Client.UdiClient)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*((int*)t))).Target;
    }
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void FreeUdiClientHandle(UdiClientHandle* t)
    {
        // The slot is zeroed after Free so it no longer holds the freed handle value.
        System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*((int*)t))).Free();
        *((int*)t) = 0;
    }
    internal static void DestroyClientIf(UdiClientWrapper.CUdiClientIf* t)
    {
        // The string vector starts at +4 of CUdiClientIf.
        vd((std.WideStringVector*)((int*)t + 1));
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsReady(UdiClientWrapper.CUdiClientIf* t)
    {
        // Ready flag byte at +16, which SetReady sets to 1.
        return *((byte*)t + 16) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasPmtHeads(UdiClientWrapper.CUdiClientIf* t)
    {
        // PMT flag byte at +0x38 (56).
        return *((byte*)t + 0x38) != 0;
    }
    internal static void SetReady(UdiClientWrapper.CUdiClientIf* t)
    {
        *(sbyte*)((byte*)t + 16) = 1;
    }
    internal static void RegisterExitHandler1()
    {
        // Registers sz on the process exit list through _atexit_m.
        _atexit_m((delegate*<void>)(&sz));
    }
    /// <summary>
    /// pIpAddress must be null-terminated UTF-16, and IPAddress.Parse throws FormatException on
    /// text that is not an address. The constructor gets the int at +72 before the int at +68.
    /// ResetUdiClient then disposes any earlier client before holding the new one.
    /// </summary>
    internal static void Connect(UdiClientWrapper.CUdiClientIf* t,char* pIpAddress,int portNo)
    {
        System.Net.IPAddress addr = System.Net.IPAddress.Parse(new string(pIpAddress));

        UdiClientWrapper.Udi* p = (UdiClientWrapper.Udi*)*((int*)t);
        ZaldaNo.Udi.Client.UdiClient client;
        client = new ZaldaNo.Udi.Client.UdiClient(addr,portNo,*((int*)t + 18),*((int*)t + 17),true,(System.Action)null);
        ResetUdiClient((msclr.UdiClientRoot*)p,client);
    }
    internal static void EmplaceHead(std.HeadVector* t,UdiClientWrapper.HeadNumber* headNumber,UdiClientWrapper.HeadType* headType)
    {
        // Words 1 and 2 are last and end of storage. When they are equal the vector is full and
        // the reallocating path places the head.
        uint last = (uint)*((int*)t + 1);
        if (*((int*)t + 2) != (int)last)
        {
            ConstructUdiHead((UdiClientWrapper.UdiHead*)last,*headNumber,*headType);
            *((int*)t + 1) += 8;
        }
        else
            ReallocateAndEmplaceHead(t,last,headNumber,headType);
    }
    /// <summary>
    /// Counts heads with a non-zero number in the vector whose first and last pointers sit at +44
    /// and +48.
    /// </summary>
    internal static uint CountHeads(UdiClientWrapper.CUdiClientIf* t)
    {
        uint _Ans = 0;
        UdiClientWrapper.UdiHead*  _UFirst = (UdiClientWrapper.UdiHead*)*((int*)t + 11);
        UdiClientWrapper.UdiHead*  _ULast = (UdiClientWrapper.UdiHead*)*((int*)t + 12);

        for (; _UFirst != _ULast; _UFirst = _UFirst + 1)
        {
            if (*(int*)_UFirst != 0)
                ++_Ans;
        }

        return (_Ans);
    }
    /// <summary>
    /// Returns the number of the first head of the given type, with 0 meaning absent. State always
    /// gives 0, and Pmt is answered by the first head in Numeric1..Numeric5.
    /// </summary>
    internal static int FindHeadNumber(UdiClientWrapper.CUdiClientIf* t,UdiClientWrapper.HeadType headType)
    {
        if (headType == UdiClientWrapper.HeadType.State)
            return 0;

        UdiClientWrapper.UdiHead*  _UFirst = (UdiClientWrapper.UdiHead*)*((int*)t + 11);
        UdiClientWrapper.UdiHead*  _ULast = (UdiClientWrapper.UdiHead*)*((int*)t + 12);

        if (headType == UdiClientWrapper.HeadType.Pmt)
        {
            for (; _UFirst != _ULast; _UFirst = _UFirst + 1)
            {
                UdiClientWrapper.HeadType _UType = (UdiClientWrapper.HeadType)(*((int*)_UFirst + 1));
                if (UdiClientWrapper.HeadType.Numeric1 <= _UType && _UType <= UdiClientWrapper.HeadType.Numeric5)
                    return *(int*)_UFirst;
            }

            return 0;
        }

        for (; _UFirst != _ULast; _UFirst = _UFirst + 1)
        {
            if (*((int*)_UFirst + 1) == (int)headType)
                return *(int*)_UFirst;
        }

        return 0;
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasHead(UdiClientWrapper.CUdiClientIf* t,UdiClientWrapper.HeadType headType)
    {
        if (headType == UdiClientWrapper.HeadType.State)
            return (true);

        // Pmt presence comes from the flag at +0x38, not from the head vector.
        if (headType == UdiClientWrapper.HeadType.Pmt)
            return *((byte*)t + 0x38) != 0;

        return FindHeadNumber(t,headType) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsHeadTypeAllowed(UdiClientWrapper.CUdiClientIf* t,UdiClientWrapper.HeadType headType,UdiClientWrapper.CUdiClientIf.kindOfHeads allowKind)
    {
        // Alpha (7) lies just below the Alpha1..Alpha2 range, so it is folded into Alpha1 to count
        // as an alpha head.
        if (headType == UdiClientWrapper.HeadType.Alpha)
            headType = UdiClientWrapper.HeadType.Alpha1;

        if ((allowKind & UdiClientWrapper.CUdiClientIf.kindOfHeads.cNumericHeads) != 0 && UdiClientWrapper.HeadType.Numeric1 <= headType && headType <= UdiClientWrapper.HeadType.Numeric5)
            return (true);

        if ((allowKind & UdiClientWrapper.CUdiClientIf.kindOfHeads.cAlphaHeads) != 0 && UdiClientWrapper.HeadType.Alpha1 <= headType && headType <= UdiClientWrapper.HeadType.Alpha2)
            return (true);

        if ((allowKind & UdiClientWrapper.CUdiClientIf.kindOfHeads.cPmtHeads) != 0 && headType == UdiClientWrapper.HeadType.Pmt)
            return (true);

        if ((allowKind & UdiClientWrapper.CUdiClientIf.kindOfHeads.cStateHeads) != 0 && headType == UdiClientWrapper.HeadType.State)
            return (true);

        return (false);
    }
    internal static void DestroyTrivial(UdiClientWrapper.u.__l2.el*  __formal)
    {
    }
    internal static void DestroyStringStream(std.WideStringStream* t)
    {
        // The stream part sits at +104. vj runs on it before acl on the same address.
        std.WideStringStream* p1 = (std.WideStringStream*)((byte*)t + 104);
        vj(p1);
        acl((std.WideIos*)p1);
    }
    internal static void DestroyLambdaVector(UdiClientWrapper.y.__l2.fa* t)
    {
        // The double vector sits at word 4 (+16).
        TidyDoubleVector((std.DoubleVector*)((int*)t + 4));
    }
    internal static std.HeadAllocator* GetHeadAllocator(std.fc* t)
    {
        return (std.HeadAllocator*)t;
    }
    internal static void ReserveHeads(std.HeadVector* t,uint _Newcapacity)
    {
        // Capacity in heads is (end - first) / 8. The vector only grows here, never shrinks.
        if (_Newcapacity > ( uint)((*((int*)t + 2) - *(int*)t) >> 3))
        {
            // 0x1FFFFFFF heads of 8 bytes is the most a 32-bit size holds.
            if (_Newcapacity > 0x1FFFFFFF)
                ThrowHeadVectorTooLong();

            ReallocateHeads(t,_Newcapacity);
        }
    }
    internal static void DestroyHeadVector(std.HeadVector* t)
    {
        TidyHeadVector(t);
    }
    internal static void DestroyUdiPointer(std.UdiPointer* t)
    {
        // A null pointer means there is no Udi object, so nothing happens. Otherwise its client is
        // disposed and its handle freed before the 8-byte block is deleted.
        UdiClientWrapper.Udi* p = (UdiClientWrapper.Udi*)*(int*)t;

        if (p != null)
        {
            DestroyUdiClientRoot((msclr.UdiClientRoot*)p);
            delete(( void* )p,8);
        }
    }
    internal static void DestroyDoubleVector(std.DoubleVector* t)
    {
        TidyDoubleVector(t);
    }
    internal static std.DoubleVector* MoveAssignDoubleVector(std.DoubleVector* t,std.DoubleVector* _Right)
    {
        if (t != _Right)
        {
            TidyDoubleVector(t);
            *(int*)t = *(int*)_Right;
            *((int*)t + 1) = *((int*)_Right + 1);
            *((int*)t + 2) = *((int*)_Right + 2);
            *(int*)_Right = 0;
            *((int*)_Right + 1) = 0;
            *((int*)_Right + 2) = 0;
        }

        return (t);
    }
    /// <summary>
    /// Wide string layout: 8-char inline buffer at +0, length at +16, capacity at +20. A capacity
    /// of 8 or more means the text is on the heap at the pointer in the first word. Returns the
    /// index of _Ptr at or after _Off, or uint.MaxValue.
    /// </summary>
    internal static uint FindInString(std.WideString* t,char* _Ptr,uint _Off)
    {
        char*  _Ptr2 = _Ptr;
        while (*_Ptr2 != 0)
            _Ptr2++;

        uint _Newsize = (uint)(_Ptr2 - _Ptr);
        char*  _Myptr = (char*)t;
        if (8 <= (uint)*((int*)t + 5))
            _Myptr = (char*)*(int*)t;

        return FindChars(_Myptr,(uint)*((int*)t + 4),_Off,_Ptr,_Newsize);
    }
    internal static char* StringData(std.WideString* t)
    {
        char*  _Ptr = (char*)t;
        if (8 <= (uint)*((int*)t + 5))
            _Ptr = (char*)*(int*)t;

        return (_Ptr);
    }
    /// <summary>
    /// End is data plus length * 2 bytes, so a 5-char string at 0x2000 ends at 0x200A.
    /// </summary>
    internal static std.WideStringIterator* StringEnd(std.WideString* t,std.WideStringIterator* _Next)
    {
        char*  _Ptr = (char*)t;
        if (8 <= (uint)*((int*)t + 5))
            _Ptr = (char*)*(int*)t;

        *(int*)_Next = *((int*)t + 4) * 2 + (int)_Ptr;

        return (_Next);
    }
    internal static std.WideStringIterator* StringBegin(std.WideString* t,std.WideStringIterator* _Next)
    {
        char*  _Ptr = (char*)t;
        if (8 <= (uint)*((int*)t + 5))
            _Ptr = (char*)*(int*)t;

        *(int*)_Next = (int)_Ptr;
        return (_Next);
    }
    /// <summary>
    /// 0xFFFF is the end-of-file value. A char goes back only if one was read from this buffer, and
    /// only when the value is end-of-file, equals the previous char, or the 2 bit of the word at
    /// +60 is clear. Returns 0 for end-of-file, _Meta on success and 0xFFFF on failure.
    /// </summary>
    internal static ushort PutBackChar(std.WideStringBuffer* t,ushort _Meta)
    {
        char*  _Pnext = ReadPosition((std.WideStreamBuffer*)t);
        if (_Pnext != null && _Pnext > ReadStart((std.WideStreamBuffer*)t))
        {
            if (_Meta == 0xFFFF || _Meta == *((ushort*)_Pnext - 1) || (*((int*)t + 15) & 2) == 0)
            {
                BumpReadPosition((std.WideStreamBuffer*)t,-1);
                // Only a real char is written back; end-of-file only steps the position back.
                if (_Meta != 0xFFFF)
                    *(ushort*)ReadPosition((std.WideStreamBuffer*)t) = _Meta;

                return _Meta == 0xFFFF ? (ushort)0 : _Meta;
            }
        }

        return ((ushort)65535);
    }
    /// <summary>
    /// t is emptied first, so a zero capacity returns false with no storage.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool BuyDoubles(std.DoubleVector* t,uint _Newcapacity)
    {
        *(int*)t = 0;
        *((int*)t + 1) = 0;
        *((int*)t + 2) = 0;
        if (_Newcapacity == 0)
            return (false);

        // 0x1FFFFFFF is the most 8-byte elements a 32-bit size holds.
        if (_Newcapacity > 0x1FFFFFFF)
            ThrowDoubleVectorTooLong();

        double*  _Ptr = AllocateDoubles((std.DoubleAllocator*)t,_Newcapacity);

        *(int*)t = (int)_Ptr;
        *((int*)t + 1) = (int)_Ptr;
        *((int*)t + 2) = (int)(_Newcapacity * 8) + (int)_Ptr;

        return (true);
    }
    /// <summary>
    /// Same pattern with 24-byte strings; 178956970 is 0xFFFFFFFF / 24 rounded down.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool BuyStrings(std.WideStringVector* t,uint _Newcapacity)
    {
        *(int*)t = 0;
        *((int*)t + 1) = 0;
        *((int*)t + 2) = 0;
        if (_Newcapacity == 0)
            return (false);

        if (_Newcapacity > 178956970)
            ThrowWideStringVectorTooLong();

        std.WideString*  _Ptr = AllocateStrings((std.WideStringAllocator*)t,_Newcapacity);

        *(int*)t = (int)_Ptr;
        *((int*)t + 1) = (int)_Ptr;
        *((int*)t + 2) = (int)(_Newcapacity * 24) + (int)_Ptr;

        return (true);
    }
    /// <summary>
    /// Narrow strings keep 16 bytes inline, so a capacity of 16 or more means heap text. The
    /// terminator is written at the new length.
    /// </summary>
    internal static void SetNarrowSize(std.NarrowString* t,uint _Newsize)
    {
        *((int*)t + 4) = (int)_Newsize;
        sbyte*  _Ptr = (sbyte*)t;
        if (16 <= (uint)*((int*)t + 5))
            _Ptr = (sbyte*)*(int*)t;

        *(_Ptr + (int)_Newsize) = 0;
    }
    /// <summary>
    /// Heads need no destruction, so the range is left as is.
    /// </summary>
    internal static void DestroyRange(std.HeadVector* t,UdiClientWrapper.UdiHead* _First,UdiClientWrapper.UdiHead* _Last)
    {
    }
    internal static UdiClientWrapper.UdiHead* AllocateHeads(std.HeadAllocator* t,uint _Count)
    {
        uint _Bytes = _Count << 3;
        void* _Ptr;

        // 536870911 (0x1FFFFFFF) is the largest count whose 8-byte size fits in 32 bits.
        if (536870911 < _Count)
            _Ptr = AllocateAligned(uint.MaxValue);
        else if (_Bytes >= 0x1000)
            _Ptr = AllocateAligned(_Bytes);
        else if (_Bytes != 0)
            _Ptr = @new(_Bytes);
        else
            _Ptr = null;

        return ((UdiClientWrapper.UdiHead*)_Ptr);
    }
    /// <summary>
    /// Does nothing when the new client is the one already held, so resetting to itself never
    /// disposes it. Otherwise the old client is disposed before the handle is pointed at _new_ptr,
    /// which may be null.
    /// </summary>
    internal static void ResetUdiClient(msclr.UdiClientRoot* t,ZaldaNo.Udi.Client.UdiClient _new_ptr)
    {
        if ((object)GetUdiClient((UdiClientHandle*)t) != (object)_new_ptr)
        {
            if (GetUdiClient((UdiClientHandle*)t) != null)
            {
                System.IDisposable _UInterface;
                _UInterface = GetUdiClient((UdiClientHandle*)t);
                if (_UInterface != null)
                    _UInterface.Dispose();
            }

            SetUdiClient((UdiClientHandle*)t,_new_ptr);
        }
    }
    internal static void DestroyRange(std.DoubleVector* t,double* _First,double* _Last)
    {
    }
    internal static double* AllocateDoubles(std.DoubleAllocator* t,uint _Count)
    {
        uint _Bytes = _Count << 3;
        void* _Ptr;

        if (536870911 < _Count)
            _Ptr = AllocateAligned(uint.MaxValue);
        else if (_Bytes >= 0x1000)
            _Ptr = AllocateAligned(_Bytes);
        else if (_Bytes != 0)
            _Ptr = @new(_Bytes);
        else
            _Ptr = null;

        return ((double*)_Ptr);
    }
    internal static std.WideString* AllocateStrings(std.WideStringAllocator* t,uint _Count)
    {
        uint _Bytes = _Count * 24;
        void* _Ptr;

        if (178956970 < _Count)
            _Ptr = AllocateAligned(uint.MaxValue);
        else if (_Bytes >= 0x1000)
            _Ptr = AllocateAligned(_Bytes);
        else if (_Bytes != 0)
            _Ptr = @new(_Bytes);
        else
            _Ptr = null;

        return ((std.WideString*)_Ptr);
    }
    /// <summary>
    /// Bit mapping by example: mode 0 gives 6, mode 1 gives 2 and mode 3 gives 0. Bits 8 and 4 add
    /// 8 and 16.
    /// </summary>
    internal static int TranslateMode(int _Mode)
    {
        int _Access = 0;

        if ((_Mode & 1) == 0)
            _Access = 4;

        if ((_Mode & 2) == 0)
            _Access = _Access | 2;

        if ((_Mode & 8) != 0)
            _Access = _Access | 8;

        if ((_Mode & 4) != 0)
            _Access = _Access | 16;

        return (_Access);
    }
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static UdiClientHandle* SetUdiClient(UdiClientHandle* t,ZaldaNo.Udi.Client.UdiClient _val)
    {
        // Only retargets an existing GCHandle, so the slot must already hold one.
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*((int*)t)));
        handle.Target = _val;
        return (t);
    }
    internal static void DestroyTrivial(UdiClientWrapper.i.__l2.fh*  __formal)
    {
    }
    internal static void ConstructHead(std.HeadAllocator*  __formal,UdiClientWrapper.UdiHead* _Ptr,UdiClientWrapper.HeadNumber* headNumber,UdiClientWrapper.HeadType* headType)
    {
        ConstructUdiHead(_Ptr,*headNumber,*headType);
    }
    internal static void DestroyTrivial(UdiClientWrapper.k.__l2.fj*  __formal)
    {
    }
    internal static void DestroyTrivial(UdiClientWrapper.j.__l2.fm*  __formal)
    {
    }
    internal static void DestroyTrivial(UdiClientWrapper.e.__l2.fn*  __formal)
    {
    }
    internal static void DestroyTrivial(UdiClientWrapper.d.__l2.fo*  __formal)
    {
    }
    internal static void DestroyTrivial(UdiClientWrapper.c.__l2.fp*  __formal)
    {
    }
    internal static void DestroyTrivial(UdiClientWrapper.f.__l2.fq*  __formal)
    {
    }
    internal static void DestroyTrivial(UdiClientWrapper.h.__l2.fr*  __formal)
    {
    }
    internal static void DestroyTrivial(UdiClientWrapper.g.__l2.fs*  __formal)
    {
    }
    /// <summary>
    /// Returns the index of the first _Needle at or after _Start_at. It returns uint.MaxValue when
    /// the needle is longer than the haystack, the start is past the last place a match can begin,
    /// or there is no match. An empty needle matches at _Start_at. Example: "abcabc" with "ca" from
    /// 0 stops at 'c' at 2 and returns 2.
    /// </summary>
    internal static uint FindChars(char* _Haystack,uint _Hay_size,uint _Start_at,char* _Needle,uint _Needle_size)
    {
        if (_Needle_size <= _Hay_size)
        {
            uint _ULastStart = _Hay_size - _Needle_size;
            if (_Start_at <= _ULastStart)
            {
                if (_Needle_size == 0)
                    return (_Start_at);

                // _UEnd bounds where a match can begin, so CompareChars never reads past the
                // haystack.
                char*  _UEnd = _Haystack + _ULastStart + 1;
                char*  _UMiddle = _Haystack + _Start_at;
                while (true)
                {
                    uint _UCount = (uint)(_UEnd - _UMiddle);
                    char*  _UMid2 = _UMiddle;
                    if (_UCount == 0)
                        break;

                    char _UHeadNeedle = *_Needle;
                    while (*_UMid2 != _UHeadNeedle)
                    {
                        _UMid2++;
                        if (--_UCount == 0)
                            return (uint.MaxValue);
                    }

                    if (_UMid2 == null)
                        break;

                    if (CompareChars(_UMid2,_Needle,_Needle_size) == 0)
                        return (uint)(_UMid2 - _Haystack);

                    _UMiddle = _UMid2 + 1;
                }

                return (uint.MaxValue);
            }
        }

        return (uint.MaxValue);
    }
    /// <summary>
    /// Grows by half: capacity 10 asked for 11 gives 15, and asked for 20 gives 20. When 1.5 times
    /// would pass 0x1FFFFFFF, the requested size is returned as is.
    /// </summary>
    internal static uint CalculateHeadGrowth(std.HeadVector* t,uint _Newsize)
    {
        uint _Size = ( uint)((*((int*)t + 2) - *(int*)t) >> 3);

        uint _Inc = _Size >> 1;
        uint _Geometric;
        if (_Size > 536870911 - _Inc)
            return (_Newsize);

        _Geometric = _Inc + _Size;

        return (( _Geometric < _Newsize) ? ( _Newsize) : ( _Geometric));
    }
    /// <summary>
    /// Lengths must match before CompareChars runs, so a prefix never counts as equal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool StringEquals(std.WideString* t,char* _Ptr)
    {
        char*  _Ptr2 = _Ptr;
        while (*_Ptr2 != 0)
            _Ptr2++;

        int _Newsize = (int)(_Ptr2 - _Ptr);

        char*  _Myptr = (char*)t;
        if (8 <= (uint)*((int*)t + 5))
            _Myptr = (char*)*(int*)t;
        uint _Mysize = (uint)*((int*)t + 4);

        return ((int)_Mysize == _Newsize && CompareChars(_Myptr,_Ptr,_Mysize) == 0);
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool StringEquals(std.WideString* t,std.WideString* _Right)
    {
        char*  _Ptr = (char*)_Right;
        if (8 <= (uint)*((int*)_Right + 5))
            _Ptr = (char*)*(int*)_Right;

        char*  _Myptr = (char*)t;
        if (8 <= (uint)*((int*)t + 5))
            _Myptr = (char*)*(int*)t;
        uint _Mysize = (uint)*((int*)t + 4);

        return ((int)_Mysize == *((int*)_Right + 4) && CompareChars(_Myptr,_Ptr,_Mysize) == 0);
    }
    /// <summary>
    /// Writes decimal digits backward, ending just before _RNext, and returns the first digit, so
    /// 305 becomes '3','0','5'. Zero still writes "0". The caller needs room for up to 10 chars.
    /// </summary>
    internal static char* UIntToBuffer(char* _RNext,uint _UVal)
    {
        uint _UVal2 = _UVal;

        do
        {
            _RNext--;
            uint _UVal3 = _UVal2 / 10;
            *((short*)_RNext) = (short)(_UVal2 - _UVal3 * 10 + 48);
            _UVal2 = _UVal3;
        } while (_UVal2 != 0);
        return ( _RNext);
    }
    /// <summary>
    /// _Count is in bytes, and memmove allows overlapping ranges. Returns the end of the
    /// destination.
    /// </summary>
    internal static double* UninitializedMoveDoubles(double* _First,double* _Last,double* _Dest,std.DoubleAllocator* _Al)
    {
        uint _Count = (uint)((byte*)_Last - (byte*)_First);
        memmove(( void*)_Dest,( void*)_First,_Count);
        return (( double*)((byte*)_Dest + _Count));
    }
    internal static void DestroyTrivial(std.ft*  __formal)
    {
    }
    internal static double* CopyDoubles(double* _First,double* _Last,double* _Dest)
    {
        uint _Count = (uint)((byte*)_Last - (byte*)_First);
        memmove(( void*)_Dest,( void*)_First,_Count);
        return (( double*)((byte*)_Dest + _Count));
    }
    /// <summary>
    /// Same full check as EmplaceHead, stepping 24 bytes per string.
    /// </summary>
    internal static void EmplaceStringMove(std.WideStringVector* t,std.WideString* _Src)
    {
        uint last = (uint)*((int*)t + 1);
        if (*((int*)t + 2) != (int)last)
        {
            MoveConstructWideString(last,_Src);
            *((int*)t + 1) += 24;
        }
        else
            ReallocateAndEmplaceWideStringMove(t,last,_Src);
    }
    internal static void EmplaceStringCopy(std.WideStringVector* t,std.WideString* _Src)
    {
        uint last = (uint)*((int*)t + 1);
        if (*((int*)t + 2) != (int)last)
        {
            CopyConstructWideString(last,_Src);
            *((int*)t + 1) += 24;
        }
        else
            ReallocateAndEmplaceWideStringCopy(t,last,_Src);
    }
    internal static std.WideString* AssignString(std.WideString* t,std.WideString* _Right)
    {
        char*  _Ptr = (char*)_Right;
        if (8 <= (uint)*((int*)_Right + 5))
            _Ptr = (char*)*(int*)_Right;

        return (AssignWideChars(t,_Ptr,(uint)*((int*)_Right + 4)));
    }
    internal static uint CalculateDoubleGrowth(std.DoubleVector* t,uint _Newsize)
    {
        uint _Size = ( uint)((*((int*)t + 2) - *(int*)t) >> 3);

        uint _Inc = _Size >> 1;
        uint _Geometric;
        if (_Size > 536870911 - _Inc)
            return (_Newsize);

        _Geometric = _Inc + _Size;

        return (( _Geometric < _Newsize) ? ( _Newsize) : ( _Geometric));
    }
    internal static void MoveDoubleRange(std.DoubleVector* t,double* _First,double* _Last,double* _Dest)
    {
        UninitializedCopyDoubles(_First,_Last,_Dest,(std.DoubleAllocator*)t);
    }
    /// <summary>
    /// Strings are 24 bytes, so capacity is the byte span divided by 24 and the ceiling is
    /// 178956970.
    /// </summary>
    internal static uint CalculateStringGrowth(std.WideStringVector* t,uint _Newsize)
    {
        uint _Size = ( uint)(( int)(*((int*)t + 2) - *(int*)t) / 24);

        uint _Inc = _Size >> 1;
        uint _Geometric;
        if (_Size > 178956970 - _Inc)
            return (_Newsize);

        _Geometric = _Inc + _Size;

        return (( _Geometric < _Newsize) ? ( _Newsize) : ( _Geometric));
    }
    internal static double* UninitializedCopyDoubles(double* _First,double* _Last,double* _Dest,std.DoubleAllocator* _Al)
    {
        uint _Count = (uint)((byte*)_Last - (byte*)_First);
        memmove(( void*)_Dest,( void*)_First,_Count);
        return (( double*)((byte*)_Dest + _Count));
    }
    internal static void ThrowNestedModuleLoadException(System.Exception innerException,System.Exception nestedException)
    {
        throw (
                new b.ModuleLoadExceptionHandlerException(
                    "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n",
                    innerException, nestedException));
    }
    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw (new b.ModuleLoadException(errorMessage));
    }
    internal static void ThrowModuleLoadException(string errorMessage,System.Exception innerException)
    {
        throw (new b.ModuleLoadException(errorMessage,innerException));
    }
    internal static void RegisterModuleUninitializer(System.EventHandler handler)
    {
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static System.Guid ToGuid(_GUID* guid)
    {
        // Reads the GUID in memory order: a 4-byte field, two 2-byte fields, then 8 single bytes,
        // in the machine's byte order.
        System.Guid retVal = new System.Guid((uint)*(int*)guid, *(ushort*)((byte*)guid + 4),
             *(ushort*)((byte*)guid + 6), *((byte*)guid + 8),
             *((byte*)guid + 9),
             *((byte*)guid + 10),
             *((byte*)guid + 11),
             *((byte*)guid + 12),
             *((byte*)guid + 13),
             *((byte*)guid + 14),
             *((byte*)guid + 15));

        return retVal;
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        // Only reason values above 1 return true.
        return ((__scrt_native_dllmain_reason > 1) ? (true) : (false));
    }
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static int DoNothing(void* cookie)
    {
        System.GC.KeepAlive(int.MaxValue);
        return (0);
    }
    [System.Security.SecuritySafeCriticalAttribute()]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ShouldInitializeNative()
    {
        // Native startup is due when zz holds and oa is clear, or when aaa holds, oh is clear and
        // the startup state is still uninitialized.
        return (zz() && !oa) || (aaa() && !oh && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool GetStartupFlag()
    {
        return (ny);
    }
    internal static void ResetDomainEntered()
    {
        domainEntered = 0;
    }
    internal static void ResetUninitialized()
    {
        uninitialized = 0;
    }
    internal static void ResetIsDefaultDomain()
    {
        isDefaultDomain = false;
    }
    internal static void ResetPerAppDomainProgress()
    {
        perAppDomainProgress = b.Progress.NotStarted;
    }
    internal static void ResetPerProcessProgress()
    {
        perProcessProgress = b.Progress.NotStarted;
    }
    internal static void ResetVtablesProgress()
    {
        vtablesProgress = b.Progress.NotStarted;
    }
    internal static void ResetNativeProgress()
    {
        nativeProgress = b.Progress.NotStarted;
    }
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static void InitializeDefaultAppDomain(b.LanguageSupport* t)
    {
        SetErrorMessage((ErrorMessageHandle*)t,"The C++ module failed to load while attempting to initialize the default appdomain.\n");
        aad();
    }
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void RegisterUnloadEvents(b.LanguageSupport* t)
    {
        SetErrorMessage((ErrorMessageHandle*)t,"The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new System.EventHandler(DomainUnload));
    }
    [System.Security.SecurityCriticalAttribute()]
    internal static void RunAppExitCallbacks()
    {
        _app_exit_callback();
    }
    [System.Security.SecurityCriticalAttribute()]
    internal static int RunExitCallbacks(void* cookie)
    {
        // Exit callbacks run before any flag changes. _cexit and the state reset happen only when
        // oe is set, oh is always cleared and the return is always 0.
        _exit_callback();
        oa = false;
        if (oe)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            oe = false;
        }

        oh = false;
        return (0);
    }
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCriticalAttribute()]
    [System.Runtime.ConstrainedExecution.PrePrepareMethodAttribute()]
    internal static void DomainUnload(object sender,System.EventArgs e)
    {
        // Runs only once the domain was entered, and Interlocked.Exchange lets just the first call
        // through. The caller whose decrement of ob reaches zero also runs aau, after the app exit
        // callbacks.
        if (domainEntered != 0 && System.Threading.Interlocked.Exchange(ref uninitialized,1) == 0)
        {
            bool _Cur;
            _Cur = System.Threading.Interlocked.Decrement(ref ob) == 0;
            RunAppExitCallbacks();
            if (_Cur)
                aau();
        }
    }
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void Cleanup(b.LanguageSupport* t,System.Exception innerException)
    {
        // A failure while cleaning up is rethrown as a nested load exception carrying the original
        // error.
        try
        {
            bool _Cur;
            _Cur = System.Threading.Interlocked.Decrement(ref ob) == 0;
            RunAppExitCallbacks();
            if (_Cur)
                aau();
        }
        catch(System.Exception nestedException)
        {
            ThrowNestedModuleLoadException(innerException,nestedException);
        }
        catch
        {
            ThrowNestedModuleLoadException(innerException,null);
        }
    }
    [System.Security.SecurityCriticalAttribute()]
    internal static b.LanguageSupport* ConstructLanguageSupport(b.LanguageSupport* t)
    {
        AllocErrorMessage((ErrorMessageHandle*)t);
        return (t);
    }
    [System.Security.SecurityCriticalAttribute()]
    internal static void DestroyLanguageSupport(b.LanguageSupport* t)
    {
        FreeErrorMessage((ErrorMessageHandle*)t);
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCriticalAttribute()]
    internal static void InitializeLanguageSupport(b.LanguageSupport* t)
    {
        // The increment sits in the finally of an empty constrained try, so it and the _Incr flag
        // are set together even on thread abort. Cleanup then undoes only an increment that
        // happened.
        bool _Incr = false;

        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // The message is set before any work so a failure reports this step. aar receives t
            // and can set its own message.
            SetErrorMessage((ErrorMessageHandle*)t,"The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                System.Threading.Interlocked.Increment(ref ob);
                _Incr = true;
            }
            aar(t);
        }
        catch(System.Exception ex)
        {
            if (_Incr)
                Cleanup(t,ex);

            // Any failure is rethrown as ModuleLoadException with whatever message is current.
            ThrowModuleLoadException(GetErrorMessage((ErrorMessageHandle*)t),ex);
        }
        catch
        {
            if (_Incr)
                Cleanup(t,null);

            ThrowModuleLoadException(GetErrorMessage((ErrorMessageHandle*)t),(System.Exception)null);
        }
    }
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static string GetErrorMessage(ErrorMessageHandle* t)
    {
        return (string)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*((int*)t))).Target;
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static ErrorMessageHandle* SetErrorMessage(ErrorMessageHandle* t,string _val)
    {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*((int*)t)));
        handle.Target = _val;
        return (t);
    }
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void FreeErrorMessage(ErrorMessageHandle* t)
    {
        System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*((int*)t))).Free();
        *((int*)t) = 0;
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static ErrorMessageHandle* AllocErrorMessage(ErrorMessageHandle* t)
    {
        System.IntPtr p;
        // The handle starts with a null target, and SetErrorMessage retargets it, so no new handle
        // is made per message.
        p = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *((int*)t) = (int)p.ToPointer();
        return (t);
    }
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static System.ValueType GetLockHandle()
    {
        // Boxes the GCHandle held in lockHandle, or returns null while none is set.
        if (lockHandle != null)
        {
            System.IntPtr p;
            p = new System.IntPtr(lockHandle);
            return System.Runtime.InteropServices.GCHandle.FromIntPtr(p);
        }

        return null;
    }
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void SetLockObject(object value)
    {
        lockHandle = null;
        StoreLockObject(value);
    }
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsLockInitialized()
    {
        return LoadLockObject() != null;
    }
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void AddLockReference()
    {
        // The first reference creates the lock object and starts the count from 0.
        if (!IsLockInitialized())
        {
            SetLockObject(new object());
            lockRefCount = 0;
        }

        lockRefCount = lockRefCount + 1;
    }
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void ReleaseLockReference()
    {
        // The reference that brings the count to 0 frees the lock object.
        lockRefCount = lockRefCount - 1;
        if (lockRefCount == 0)
            FreeLockObject();
    }
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void EnterLock()
    {
        System.Threading.Monitor.Enter(LoadLockObject());
    }
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void ExitLock()
    {
        System.Threading.Monitor.Exit(LoadLockObject());
    }
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        // Enters only when the lock object exists. Callers call TryExitLock only when this
        // returned true.
        bool _Cur = false;

        if (IsLockInitialized())
        {
            EnterLock();
            _Cur = true;
        }

        return (_Cur);
    }
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool _Cur = false;

        if (IsLockInitialized())
        {
            ExitLock();
            _Cur = true;
        }

        return (_Cur);
    }
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool InitializeLock()
    {
        AddLockReference();
        return (IsLockInitialized());
    }
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void ReleaseLock()
    {
        ReleaseLockReference();
    }
    /// <summary>
    /// Appends func to an exit list kept as encoded begin and end pointers, with capacity counted
    /// in 4-byte entries. Returns 0 when stored, and -1 for a null func, a missing lock or a failed
    /// allocation.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    internal static int _atexit_helper(delegate*<void> func,uint* __pexit_list_size,delegate*<void>** __ponexitend_e,delegate*<void>** __ponexitbegin_e)
    {
        delegate*<void> _ReturnValue = null;

        if (func == null)
            return (-1);

        if (TryEnterLock())
        {
            try
            {
                try
                {
                    delegate*<void>* _NewBase = (delegate*<void>*)DecodePointer((void*)*(int*)__ponexitbegin_e);
                    delegate*<void>* _OldEnd = (delegate*<void>*)DecodePointer((void*)*(int*)__ponexitend_e);
                    int _Off = (int)((byte*)_OldEnd - (byte*)_NewBase);

                    // Entries in use are the byte span / 4. The list is full once that count
                    // reaches the capacity.
                    if (*__pexit_list_size - 1 < (uint)_Off >> 2)
                    {
                        try
                        {
                            // Grows by the current byte size, capped at 2048 bytes (512 entries),
                            // so 32 entries become 64 and 1024 become 1536.
                            uint _OldSize = *__pexit_list_size * 4;
                            uint _IncSize;
                            if (_OldSize < 2048)
                                _IncSize = _OldSize;
                            else
                                _IncSize = 2048;
                            System.IntPtr _Realloc = System.Runtime.InteropServices.Marshal.ReAllocHGlobal(new System.IntPtr((void*)_NewBase),new System.IntPtr((int)(_OldSize + _IncSize)));
                            _OldEnd = (delegate*<void>*)((byte*)_Realloc.ToPointer() + _Off);
                            _NewBase = (delegate*<void>*)_Realloc.ToPointer();
                            uint _OldCount = *__pexit_list_size;
                            uint _IncCount;
                            if (512 < _OldCount)
                                _IncCount = 512;
                            else
                                _IncCount = _OldCount;

                            *__pexit_list_size = _OldCount + _IncCount;
                        }
                        catch(System.OutOfMemoryException)
                        {
                            // After an out-of-memory, it grows by just 2 entries. _OldEnd is
                            // rebased before _NewBase is overwritten, because its offset is taken
                            // from the old base.
                            System.IntPtr _Realloc = System.Runtime.InteropServices.Marshal.ReAllocHGlobal(new System.IntPtr((void*)_NewBase),new System.IntPtr((int)(*__pexit_list_size * 4 + 8)));
                            _OldEnd = (delegate*<void>*)((byte*)_Realloc.ToPointer() + ((byte*)_OldEnd - (byte*)_NewBase));
                            _NewBase = (delegate*<void>*)_Realloc.ToPointer();
                            *__pexit_list_size += 2;
                        }
                    }

                    *_OldEnd = func;
                    _OldEnd++;
                    // Both pointers are re-encoded and stored only after the new entry is written.
                    _ReturnValue = func;

                    *(int*)__ponexitbegin_e = (int)EncodePointer((void*)_NewBase);
                    *(int*)__ponexitend_e = (int)EncodePointer((void*)_OldEnd);
                }
                catch(System.OutOfMemoryException)
                {
                }
            }
            finally
            {
                // The lock is released on every path, including a swallowed out-of-memory.
                TryExitLock();
            }

            if (_ReturnValue != null)
                return (0);
        }

        return (-1);
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static int _initatexit_m()
    {
        int _Ans = 0;

        if (InitializeLock())
        {
            // 128 bytes holds 32 entries of 4 bytes, matching __exit_list_size. Returns 0 when the
            // lock could not be set up.
            System.IntPtr _Block = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            __onexitbegin_m = (delegate*<void>*)EncodePointer(_Block.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size = 32;
            _Ans = 1;
        }

        return (_Ans);
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static int _initatexit_app_domain()
    {
        if (InitializeLock())
        {
            System.IntPtr _Block = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(_Block.ToPointer());

            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32;
        }

        // Unlike _initatexit_m, this returns 1 even when the lock was not set up.
        return (1);
    }
    internal static void RegisterExitHandler2()
    {
        // Registers abu on the process exit list through _atexit_m.
        _atexit_m((delegate*<void>)(&abu));
    }
    /// <summary>
    /// Pushes an 8-byte node onto facetList, with the previous head at +0 and the facet at +4.
    /// </summary>
    internal static void RegisterFacet(std._Facet_base* _This)
    {
        std._Fac_node*  _Rep = (std._Fac_node*)@new(8);
        bool _Success = false;
        std._Fac_node* _Node;
        try
        {
            if (_Rep != null)
            {
                *(int*)_Rep = (int)facetList;
                *((int*)_Rep + 1) = (int)_This;
                _Node = _Rep;
            }
            else
                _Node = null;

            _Success = true;
        }
        finally
        {
            // The node is deleted only if an exception left the try before _Success was set.
            if (!_Success)
                delete(( void* )_Rep,8);
        }

        facetList = _Node;
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static System.ModuleHandle GetThisModuleHandle()
    {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static delegate*<void*> ResolveMethod(delegate*<void*> methodToken)
    {
        // The pointer value is taken as a metadata token and resolved in this module.
        System.ModuleHandle module = GetThisModuleHandle();
        System.RuntimeMethodHandle method = module.ResolveMethodHandle((int)methodToken);
        System.IntPtr pointer = method.GetFunctionPointer();
        return (delegate*<void*>)pointer.ToPointer();
    }
}
