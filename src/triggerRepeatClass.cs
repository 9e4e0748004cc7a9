namespace KeyFu
{
    using System;
    using System.Threading;

    /// <summary>
    /// While trgKey is held, sends a tap of it every trgDelay ms as the program's own input. The
    /// user's own downs and ups pass as they are.
    /// </summary>
    public class triggerRepeatClass : iMacroTrigger
    {
        private lowLevelHookClass kbHook = null;
        private lowLevelHookClass msHook = null;
        internal UInt16 trgKey = 0;
        internal int trgDelay = 100;
        // A thread timer, since hook events may come on a thread with no message loop.
        private Timer repeatTimer = null;
        private object syncObject = new object();

        /// <summary>
        /// Keyboard and mouse hooks share one handler, so trgKey may be a key or a mouse button
        /// code.
        /// </summary>
        internal triggerRepeatClass() : base()
        {
            kbHook = new lowLevelHookClass();
            kbHook.lowLevelEvent += new lowLevelHookClass.lowLevelEventHandler(lowLevelEvent);
            msHook = new lowLevelHookClass();
            msHook.lowLevelEvent += new lowLevelHookClass.lowLevelEventHandler(lowLevelEvent);

            kbHook.start(WinAPI.WH_KEYBOARD_LL);
            msHook.start(WinAPI.WH_MOUSE_LL);
        }

        private int lowLevelEvent(lowLevelEventDataStruct eventData)
        {
            if ((trgKey > 0) && (!eventData.isEventOwnInjected()) && (eventData.getVkCode() == trgKey))
            {
                if (eventData.isKeyDown())
                {
                    lock (syncObject)
                    {
                        if (repeatTimer == null)
                        {
                            repeatTimer = new Timer(sendTap, null, trgDelay, trgDelay);
                        }
                    }
                }
                else
                {
                    stopRepeat();
                }
            }

            return 0;
        }

        private void stopRepeat()
        {
            lock (syncObject)
            {
                if (repeatTimer != null)
                {
                    repeatTimer.Dispose();
                    repeatTimer = null;
                }
            }
        }

        /// <summary>
        /// One down and one up of trgKey, tagged with appDwExtraInfo as the program's own input.
        /// </summary>
        private void sendTap(object state)
        {
            ushort vkCode = trgKey;
            uint downFlag = 0;
            uint upFlag = 0;
            uint xButton = 0;

            switch (vkCode)
            {
                case WinAPI.VK_LBUTTON:
                    downFlag = WinAPI.MOUSEEVENTF_LEFTDOWN;
                    upFlag = WinAPI.MOUSEEVENTF_LEFTUP;
                    break;
                case WinAPI.VK_RBUTTON:
                    downFlag = WinAPI.MOUSEEVENTF_RIGHTDOWN;
                    upFlag = WinAPI.MOUSEEVENTF_RIGHTUP;
                    break;
                case WinAPI.VK_MBUTTON:
                    downFlag = WinAPI.MOUSEEVENTF_MIDDLEDOWN;
                    upFlag = WinAPI.MOUSEEVENTF_MIDDLEUP;
                    break;
                case WinAPI.VK_XBUTTON1:
                case WinAPI.VK_XBUTTON2:
                    downFlag = WinAPI.MOUSEEVENTF_XDOWN;
                    upFlag = WinAPI.MOUSEEVENTF_XUP;
                    xButton = (vkCode == WinAPI.VK_XBUTTON1) ? WinAPI.XBUTTON1 : WinAPI.XBUTTON2;
                    break;
            }

            if (downFlag != 0)
            {
                WinAPI.mouse_event(downFlag, 0, 0, xButton, Program.appDwExtraInfo);
                WinAPI.mouse_event(upFlag, 0, 0, xButton, Program.appDwExtraInfo);
            }
            else
            {
                WinAPI.keybd_event((byte)vkCode, 0, 0, Program.appDwExtraInfo);
                WinAPI.keybd_event((byte)vkCode, 0, WinAPI.KEYEVENTF_KEYUP, Program.appDwExtraInfo);
            }
        }

        /// <summary>
        /// Stops the taps and removes both hooks, for a trigger that is no longer used, without
        /// waiting for the finalizer.
        /// </summary>
        internal void stop()
        {
            stopRepeat();
            kbHook.stop();
            msHook.stop();
        }

        ~triggerRepeatClass()
        {
            stopRepeat();
            kbHook.stop();
            kbHook.lowLevelEvent -= this.lowLevelEvent;
            kbHook = null;
            msHook.stop();
            msHook.lowLevelEvent -= this.lowLevelEvent;
            msHook = null;
            GC.Collect();
        }
    }
}
