namespace KeyFu
{
    using System;

    /// <summary>
    /// Watches keyboard and mouse hook events for one virtual-key code and reports whether each
    /// event for that key comes at least trgDelay after the key was last released. The constructor
    /// starts both hooks, and they share one handler, so keys and mouse buttons are treated alike
    /// through getVkCode.
    /// </summary>
    public class triggerDoubleTapClass : iMacroTrigger
    {
        private lowLevelHookClass kbHook = null;
        private lowLevelHookClass msHook = null;
        internal ushort trgKey = 0;
        internal uint trgDelay = 100;
        private uint lastTapTime = 0;

        internal triggerDoubleTapClass() : base()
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
            int result = 0;

            // trgKey 0 disables the check, and events for any other key always return 0.
            if ((trgKey > 0) && (eventData.getVkCode() == trgKey))
            {
                // Example: a release at 1000 and a press at 1080 with trgDelay 100 give 80 < 100,
                // so 0; a press at 1150 gives 1. The subtraction is unsigned, so a timestamp below
                // lastTapTime wraps to a large value and returns 1.
                if( (eventData.getTimestamp() - lastTapTime) < trgDelay )
                {
                    result = 0;
                }
                else
                {
                    result = 1;
                }

                // Only releases update lastTapTime, so the gap is measured from the end of the
                // previous tap.
                if (eventData.isKeyDown() == false)
                {
                    lastTapTime = eventData.getTimestamp();
                }
            }
    
            return result;
        }

        /// <summary>
        /// Removes both hooks, for a trigger that is no longer used, without waiting for the
        /// finalizer.
        /// </summary>
        internal void stop()
        {
            kbHook.stop();
            msHook.stop();
        }

        ~triggerDoubleTapClass()
        {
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
