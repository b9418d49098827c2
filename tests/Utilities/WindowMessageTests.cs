/*
 * Checks WindowMessage's registration of named messages, its translation of reserved names to
 * fixed values, and posting or sending to the broadcast target and to a handle that is not a
 * window.
 */
using System;
using Xunit;
using ZaldaNo.Utilities;

namespace Program.Tests.Utilities
{
    public class WindowMessageTests
    {
        [Fact]
        public void RegisteredNamesGiveOneIdEach()
        {
            uint id = WindowMessage.RegisterWindowMessage("WM_TestMessageOne");
            // Registered ids start at 0xC000. The same name returns the same id, a different name
            // returns another id, and null returns 0.
            Assert.True(id >= 0xC000);
            Assert.Equal(id, WindowMessage.RegisterWindowMessage("WM_TestMessageOne"));
            Assert.NotEqual(id, WindowMessage.RegisterWindowMessage("WM_TestMessageTwo"));
            Assert.Equal(0u, WindowMessage.RegisterWindowMessage(null));
        }

        [Fact]
        public void ReservedNamesTranslateToTheirValues()
        {
            Assert.Equal(0x0010u, WindowMessage.TranslateSystemReservedMessage("WM_CLOSE"));
            Assert.Equal(0x8000u, WindowMessage.TranslateSystemReservedMessage("WM_APP"));
            // An unknown reserved name translates to 0.
            Assert.Equal(0u, WindowMessage.TranslateSystemReservedMessage("WM_NoSuchMessage"));
        }

        [Fact]
        public void PostToBroadcastSucceedsAndToAMissingWindowFails()
        {
            Assert.True(WindowMessage.PostBroadcastMessage("WM_AutoShutdownStart"));
            // 0x1234 is an arbitrary handle that is expected not to be a window, so posting fails,
            // sending returns zero and the timed send reports failure.
            Assert.False(WindowMessage.PostMessage(new IntPtr(0x1234), "WM_CLOSE"));
            Assert.Equal(IntPtr.Zero, WindowMessage.SendMessage(new IntPtr(0x1234), "WM_CLOSE"));
            Assert.False(WindowMessage.SendMessageTimeout(new IntPtr(0x1234), "WM_CLOSE", TimeSpan.FromMilliseconds(10)));
        }
    }
}
