/*
 * Tests the managed Module1 entry points of UdiClientWrapper on a CUdiClientIf laid out by hand in
 * one page of memory mapped below 2 GB. Pointers inside that layout are stored as 4-byte ints, so
 * every address used must fit in a positive int. Each test writes its layout at fixed offsets in
 * the page, calls into Module1 and reads the results back. xUnit builds a new instance per test,
 * so each test starts from a fresh zero-filled anonymous mapping.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using Program.Tests.Udi;
using UdiClientWrapper;
using Xunit;
using ZaldaNo.Udi.Client;

namespace Program.Tests.UdiClientWrapper
{
    /// <summary>
    /// Stands in for the absent native half of UdiClientWrapper: it lays a CUdiClientIf, its heads and
    /// its Udi slot in memory below 2 GB, as in the 32-bit process of the native callers.
    /// </summary>
    [Collection("UdiServer")]
    public unsafe class UdiClientWrapperTests : IDisposable
    {
        private const int Size = 4096;
        private readonly UdiServerFixture server;
        /// <summary>
        /// Start of the mapped page. Fixed offsets into it hold the CUdiClientIf fields, the client
        /// slot at 128, the head array at 256 and scratch strings from 512.
        /// </summary>
        private readonly byte* low;

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

        [DllImport("libc")]
        private static extern int munmap(IntPtr addr, UIntPtr length);

        public UdiClientWrapperTests(UdiServerFixture server)
        {
            this.server = server;
            // Tries hint addresses in 16 MB steps from 0x10000000 to 0x70000000 until a mapping
            // lands wholly below 0x80000000. A mapping placed elsewhere is released, and -1 marks
            // a failed call.
            for (long hint = 0x10000000; low == null && hint < 0x70000000; hint += 0x01000000)
            {
                IntPtr p = mmap(new IntPtr(hint), new UIntPtr(Size), 3, 0x22, -1, IntPtr.Zero); // read|write, private|anonymous
                if ((long)p > 0 && (long)p + Size < 0x80000000L)
                    low = (byte*)p;
                else if ((long)p != -1)
                    munmap(p, new UIntPtr(Size));
            }
            Assert.True(low != null, "no memory below 2 GB");
        }

        public void Dispose()
        {
            munmap((IntPtr)low, new UIntPtr(Size));
        }

        private CUdiClientIf* ClientIf(int headCapacity)
        {
            var t = (CUdiClientIf*)low;
            // The head array starts at offset 256. The words at 44 and 48 both point at it, and
            // the word at 52 lies headCapacity UdiHead sizes further, giving an empty vector with
            // room for that many heads.
            int heads = (int)(low + 256);
            *(int*)(low + 44) = heads;
            *(int*)(low + 48) = heads;
            *(int*)(low + 52) = heads + headCapacity * sizeof(UdiHead);
            return t;
        }

        private static void Emplace(CUdiClientIf* t, int number, HeadType type)
        {
            var headNumber = (HeadNumber)number;
            // EmplaceHead appends to the vector that starts at offset 44, taking the head number
            // and type by pointer.
            Module1.EmplaceHead((std.HeadVector*)((byte*)t + 44), &headNumber, &type);
        }

        [Fact]
        public void HeadListIsFilledAndSearched()
        {
            // Capacity 4 leaves room for all four emplaced heads.
            CUdiClientIf* t = ClientIf(4);
            Emplace(t, 1, HeadType.Numeric1);
            Emplace(t, 2, HeadType.Numeric3);
            Emplace(t, 3, HeadType.Alpha1);
            Emplace(t, 0, HeadType.Alpha2);
            // Four heads were emplaced, one of them numbered 0, and CountHeads reports 3.
            Assert.Equal(3u, Module1.CountHeads(t));

            // FindHeadNumber gives 0 for State and Numeric5, neither of which was emplaced, yet 1
            // for Pmt; the emplaced types return their own number.
            Assert.Equal(0, Module1.FindHeadNumber(t, HeadType.State));
            Assert.Equal(1, Module1.FindHeadNumber(t, HeadType.Pmt));
            Assert.Equal(2, Module1.FindHeadNumber(t, HeadType.Numeric3));
            Assert.Equal(3, Module1.FindHeadNumber(t, HeadType.Alpha1));
            Assert.Equal(0, Module1.FindHeadNumber(t, HeadType.Numeric5));

            // HasHead is true for State although no State head was emplaced. For Pmt it becomes
            // true only after byte 0x38 of the layout is set to 1, which also makes HasPmtHeads
            // true.
            Assert.True(Module1.HasHead(t, HeadType.State));
            Assert.True(Module1.HasHead(t, HeadType.Numeric1));
            Assert.False(Module1.HasHead(t, HeadType.Numeric2));
            Assert.False(Module1.HasHead(t, HeadType.Pmt));
            Assert.False(Module1.HasPmtHeads(t));
            low[0x38] = 1;
            Assert.True(Module1.HasHead(t, HeadType.Pmt));
            Assert.True(Module1.HasPmtHeads(t));

            // The zero-filled mapping reads as not ready until SetReady runs.
            Assert.False(Module1.IsReady(t));
            Module1.SetReady(t);
            Assert.True(Module1.IsReady(t));
        }

        [Theory]
        [InlineData(HeadType.Numeric1, CUdiClientIf.kindOfHeads.cNumericHeads, true)]
        [InlineData(HeadType.Numeric5, CUdiClientIf.kindOfHeads.cNumericHeads, true)]
        [InlineData(HeadType.Alpha, CUdiClientIf.kindOfHeads.cAlphaHeads, true)]
        [InlineData(HeadType.Alpha2, CUdiClientIf.kindOfHeads.cAlphaHeads, true)]
        [InlineData(HeadType.Alpha1, CUdiClientIf.kindOfHeads.cNumericHeads, false)]
        [InlineData(HeadType.Numeric2, CUdiClientIf.kindOfHeads.cAlphaHeads | CUdiClientIf.kindOfHeads.cPmtHeads, false)]
        [InlineData(HeadType.Pmt, CUdiClientIf.kindOfHeads.cPmtHeads, true)]
        [InlineData(HeadType.State, CUdiClientIf.kindOfHeads.cStateHeads, true)]
        [InlineData(HeadType.State, CUdiClientIf.kindOfHeads.cNumericHeads | CUdiClientIf.kindOfHeads.cAlphaHeads | CUdiClientIf.kindOfHeads.cPmtHeads, false)]
        public void HeadTypesAreAllowedByKind(object type, object allow, bool expected)
        {
            // ClientIf(0) gives an empty head vector, so the result depends only on the head type
            // and the allowed kinds. Alpha1 is not accepted as numeric, and State is accepted only
            // under cStateHeads.
            Assert.Equal(expected, Module1.IsHeadTypeAllowed(ClientIf(0), (HeadType)type, (CUdiClientIf.kindOfHeads)allow));
        }

        [Fact]
        public void ConnectPutsALiveClientInTheSlotAndDisposesTheOldOne()
        {
            CUdiClientIf* t = ClientIf(0);
            // The slot at offset 128 holds a GCHandle as an int and offset 0 points to the slot,
            // so Connect can store the new UdiClient as the handle's target; offsets 68 and 72 are
            // set to 5 beforehand.
            byte* slot = low + 128;
            GCHandle handle = GCHandle.Alloc(null);
            *(int*)slot = (int)GCHandle.ToIntPtr(handle);
            *(int*)low = (int)slot;
            *(int*)(low + 68) = 5;
            *(int*)(low + 72) = 5;
            fixed (char* address = "127.0.0.1")
            {
                Module1.Connect(t, address, server.Port);
                var first = (UdiClient)handle.Target;
                Assert.Equal(2.5f, first.GetUdiVersion());
                // A second Connect puts a new client in the slot and disposes the first, after
                // which calls on the first throw NullReferenceException. DestroyUdiClientRoot does
                // the same to the second and zeroes the slot.
                Module1.Connect(t, address, server.Port);
                var second = (UdiClient)handle.Target;
                Assert.NotSame(first, second);
                Assert.Equal(2.5f, second.GetUdiVersion());
                Assert.Throws<NullReferenceException>(() => first.GetNumber(1, new[] { 1, 1, 1, 1, 1, 1 }));
                Module1.DestroyUdiClientRoot((msclr.UdiClientRoot*)slot);
                Assert.Throws<NullReferenceException>(() => second.GetNumber(1, new[] { 1, 1, 1, 1, 1, 1 }));
                Assert.Equal(0, *(int*)slot);
            }
        }

        private std.WideString* WideString(byte* at, string text, char* heap)
        {
            // Text under 8 characters is written in place at offset 0 with capacity 7. Longer text
            // goes to heap, whose address is stored at offset 0, with capacity equal to the
            // length. Length goes at 16 and capacity at 20: "abc" gives 3 and 7, "abcabd-long"
            // gives 11 and 11.
            char* chars = (char*)at;
            if (text.Length >= 8)
            {
                chars = heap;
                *(int*)at = (int)heap;
            }
            for (int i = 0; i < text.Length; i++)
                chars[i] = text[i];
            chars[text.Length] = '\0';
            *(int*)(at + 16) = text.Length;
            *(int*)(at + 20) = text.Length < 8 ? 7 : text.Length;
            return (std.WideString*)at;
        }

        [Fact]
        public void WideStringHelpers()
        {
            fixed (char* hay = "abcabd", needle = "abd", other = "abc")
            {
                // FindChars returns where the needle starts at or after the start index,
                // uint.MaxValue when it is absent, and the start itself for an empty needle; "abd"
                // first occurs at 3 in "abcabd".
                Assert.Equal(3u, Module1.FindChars(hay, 6, 0, needle, 3));
                Assert.Equal(3u, Module1.FindChars(hay, 6, 1, hay, 2));
                Assert.Equal(uint.MaxValue, Module1.FindChars(hay, 6, 4, needle, 3));
                Assert.Equal(2u, Module1.FindChars(hay, 6, 2, needle, 0));
                // CompareChars gives -1, 0 or 1 by the first differing character, so "abd" against
                // "abc" is 1.
                Assert.Equal(0, Module1.CompareChars(hay, other, 3));
                Assert.Equal(1, Module1.CompareChars(needle, other, 3));
                Assert.Equal(-1, Module1.CompareChars(other, needle, 3));

                std.WideString* small = WideString(low + 512, "abc", null);
                // The strings sit 32 bytes apart at 512, 544 and 576. The heap buffers at 1024 and
                // 1100 each leave room for 11 characters plus the terminator.
                std.WideString* large = WideString(low + 544, "abcabd-long", (char*)(low + 1024));
                Assert.True(Module1.StringEquals(small, other));
                Assert.False(Module1.StringEquals(small, needle));
                Assert.True(Module1.StringEquals(large, WideString(low + 576, "abcabd-long", (char*)(low + 1100))));
                Assert.False(Module1.StringEquals(large, small));
                Assert.Equal(3u, Module1.FindInString(large, needle, 0));
            }

            char* end = (char*)(low + 2048);
            // UIntToBuffer writes digits backwards, ending just before end, and returns the first
            // digit. So 40960 fills the five chars before offset 2048, and 0 gives a single "0".
            char* start = Module1.UIntToBuffer(end, 40960);
            Assert.Equal("40960", new string(start, 0, (int)(end - start)));
            Assert.Equal("0", new string(Module1.UIntToBuffer(end, 0), 0, 1));

            // TranslateMode maps 0 to 6 and 1 to 2, and maps 2|4|8 to 4|8|16, each of those bits
            // moved one place up.
            Assert.Equal(6, Module1.TranslateMode(0));
            Assert.Equal(2, Module1.TranslateMode(1));
            Assert.Equal(4 | 8 | 16, Module1.TranslateMode(2 | 4 | 8));
        }
    }
}
