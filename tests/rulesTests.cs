namespace KeyFu
{
    using System;
    using Xunit;

    /// <summary>
    /// The rules that the hooks and triggers rest on.
    /// </summary>
    public class rulesTests
    {
        /// <summary>
        /// Only the fields that getVkCode and isKeyDown read are set; everything else stays zero.
        /// </summary>
        private static lowLevelEventDataStruct mouseEvent(int message, uint mouseData)
        {
            lowLevelEventDataStruct eventData = new lowLevelEventDataStruct();
            eventData.eventType = WinAPI.WH_MOUSE_LL;
            eventData.wParam = message;
            eventData.msData.mouseData = mouseData;
            return eventData;
        }

        [Fact]
        public void eventDataMapsMouseMessagesAndReadsKeyDown()
        {
            Assert.Equal(WinAPI.VK_LBUTTON, mouseEvent(WinAPI.WM_LBUTTONUP, 0).getVkCode());
            Assert.Equal(WinAPI.VK_RBUTTON, mouseEvent(WinAPI.WM_RBUTTONDOWN, 0).getVkCode());
            Assert.Equal(WinAPI.VK_MBUTTON, mouseEvent(WinAPI.WM_MBUTTONUP, 0).getVkCode());
            // The X buttons share one message, so the high word of mouseData picks the button: 1
            // gives XBUTTON1 and 2 gives XBUTTON2.
            Assert.Equal(WinAPI.VK_XBUTTON1, mouseEvent(WinAPI.WM_XBUTTONDOWN, 0x00010000).getVkCode());
            Assert.Equal(WinAPI.VK_XBUTTON2, mouseEvent(WinAPI.WM_XBUTTONUP, 0x00020000).getVkCode());
            // A move names no button.
            Assert.Equal(0, mouseEvent(0x0200, 0).getVkCode());

            Assert.True(mouseEvent(WinAPI.WM_XBUTTONDOWN, 0x00010000).isKeyDown());
            Assert.False(mouseEvent(WinAPI.WM_LBUTTONUP, 0).isKeyDown());
            Assert.False(mouseEvent(0x0200, 0).isKeyDown());

            lowLevelEventDataStruct keyEvent = new lowLevelEventDataStruct();
            keyEvent.eventType = WinAPI.WH_KEYBOARD_LL;
            keyEvent.kbData.vkCode = 0x41;
            // The injected flag alone still counts as a key down. Only LLKHF_UP makes it an up.
            keyEvent.kbData.flags = WinAPI.LLKHF_INJECTED;
            Assert.Equal(0x41, keyEvent.getVkCode());
            Assert.True(keyEvent.isKeyDown());
            keyEvent.kbData.flags = WinAPI.LLKHF_UP | WinAPI.LLKHF_INJECTED;
            Assert.False(keyEvent.isKeyDown());
        }

        [Fact]
        public void raiseObjectEventStopsAtTheFirstResult()
        {
            // Records which subscriber ran last, to show where the chain stopped.
            int lastCalled = 0;
            Func<int, object> subscribers = (int value) => { lastCalled = 1; return null; };
            subscribers += (int value) => { lastCalled = 2; return value; };
            subscribers += (int value) => { lastCalled = 3; return 7; };

            // The first subscriber returns null, so the second runs and returns 5. The third never
            // runs, so lastCalled stays 2.
            Assert.Equal(5, Program.raiseObjectEvent(subscribers, new object[] { 5 }));
            Assert.Equal(2, lastCalled);
            // With no subscribers at all, the result is null.
            Assert.Null(Program.raiseObjectEvent(null, new object[] { 5 }));
        }

        [Fact]
        public void hookThatCannotBeSetThrowsItsErrorInHex()
        {
            lowLevelHookClass hook = new lowLevelHookClass();
            // No User32 module handle: low level hooks need one.
            IntPtr user32 = Program.appUser32HMod;
            Program.appUser32HMod = IntPtr.Zero;
            try
            {
                Exception error = Assert.Throws<Exception>(() => hook.start(WinAPI.WH_KEYBOARD_LL));
                // The failure surfaces as a plain Exception whose message ends in the error code
                // written in hex.
                Assert.EndsWith("0x594", error.Message);
            }
            finally
            {
                // Restored in finally so later tests see the real handle even if the assertion
                // fails.
                Program.appUser32HMod = user32;
            }
        }
    }
}
