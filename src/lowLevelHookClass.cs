namespace KeyFu
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    /// One low level hook, keyboard or mouse. Each event is raised as lowLevelEvent; a non-zero
    /// result swallows the event, 0 hands it on to the next hook.
    /// </summary>
    internal class lowLevelHookClass
    {
        internal delegate int lowLevelEventHandler(lowLevelEventDataStruct eventData);

        internal event lowLevelEventHandler lowLevelEvent = null;

        private int hookType = 0;
        private IntPtr hHook = IntPtr.Zero;
        // Kept here so that the delegate handed to SetWindowsHookEx is not collected.
        private WinAPI.HOOKPROC hookProc = null;
        // Windows calls a hook on the thread that set it, through that thread's message loop.
        private Thread hookThread = null;
        private SynchronizationContext hookContext = null;

        /// <summary>
        /// The error goes out in hex, as in Program.loadUser32.
        /// </summary>
        internal void start(int hookType)
        {
            this.hookType = hookType;
            hookThread = Thread.CurrentThread;
            hookContext = SynchronizationContext.Current;
            hookProc = new WinAPI.HOOKPROC(hookCallback);
            hHook = WinAPI.SetWindowsHookEx(hookType, hookProc, Program.appUser32HMod, 0);
            if (hHook == IntPtr.Zero)
            {
                int w32LastError = WinAPI.GetLastError();
                throw new Exception("Failed to set low level hook " + hookType + ".  Error:  0x" + w32LastError.ToString("x2"));
            }
        }

        internal void stop()
        {
            if (hHook != IntPtr.Zero)
            {
                WinAPI.UnhookWindowsHookEx(hHook);
                hHook = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Raises lowLevelEvent on the thread that set the hook, through its context, when the call
        /// comes on another thread. As on Windows, a hook whose thread does not answer within
        /// Program.lowLevelHooksTimeout, such as one whose message loop has ended, hands the event on.
        /// </summary>
        private int raiseOnHookThread(object[] parameters)
        {
            if ((hookContext == null) || (Thread.CurrentThread == hookThread))
            {
                return Program.raiseIntEvent(lowLevelEvent, parameters);
            }

            int result = 0;
            ManualResetEventSlim answered = new ManualResetEventSlim(false);
            hookContext.Post(delegate
            {
                result = Program.raiseIntEvent(lowLevelEvent, parameters);
                answered.Set();
            }, null);
            return answered.Wait(Program.lowLevelHooksTimeout) ? result : 0;
        }

        private IntPtr hookCallback(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0)
            {
                lowLevelEventDataStruct eventData = new lowLevelEventDataStruct();
                eventData.eventType = hookType;
                eventData.wParam = wParam.ToInt32();
                if (hookType == WinAPI.WH_MOUSE_LL)
                {
                    eventData.msData = (WinAPI.tagMSLLHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(WinAPI.tagMSLLHOOKSTRUCT));
                }
                else
                {
                    eventData.kbData = (WinAPI.tagKBDLLHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(WinAPI.tagKBDLLHOOKSTRUCT));
                }

                int result = raiseOnHookThread(new object[] { eventData });
                if (result != 0)
                {
                    return new IntPtr(result);
                }
            }
            return WinAPI.CallNextHookEx(hHook, nCode, wParam, lParam);
        }
    }
}
