namespace KeyFu
{
    using System;

    /// <summary>
    /// Swallows the downs of trgKey until it has been held for trgDelay, and passes them from then
    /// on; the release passes only when a down of the same hold passed.
    /// </summary>
    public class triggerHoldClass : iMacroTrigger
    {
        private lowLevelHookClass kbHook = null;
        private lowLevelHookClass msHook = null;
        internal ushort trgKey = 0;
        internal uint trgDelay = 100;
        private bool isHeld = false;
        private bool holdPassed = false;
        private uint holdStartTime = 0;

        /// <summary>
        /// Keyboard and mouse hooks share one handler, so trgKey may be a key or a mouse button
        /// code.
        /// </summary>
        internal triggerHoldClass() : base()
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

            if ((trgKey > 0) && (eventData.getVkCode() == trgKey))
            {
                if (eventData.isKeyDown())
                {
                    if (!isHeld)
                    {
                        isHeld = true;
                        holdStartTime = eventData.getTimestamp();
                    }

                    // The keyboard's own repeat of the held key brings the downs past the delay.
                    // Unsigned subtraction keeps the elapsed time right across a tick rollover.
                    holdPassed = ((eventData.getTimestamp() - holdStartTime) >= trgDelay);
                    result = holdPassed ? 0 : 1;
                }
                else
                {
                    result = holdPassed ? 0 : 1;
                    isHeld = false;
                    holdPassed = false;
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

        ~triggerHoldClass()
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
