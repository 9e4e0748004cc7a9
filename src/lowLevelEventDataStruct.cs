/*
 * Wraps one low-level hook event so callers can read the key code, the press state, the timestamp,
 * the injection flags and the cursor point the same way for keyboard and mouse. The struct is a
 * union: eventType and wParam come first, and the keyboard and mouse hook records share offset 8,
 * so only the record that matches eventType holds meaningful data. Every accessor checks eventType
 * against WH_MOUSE_LL and treats any other value as a keyboard event. Handlers of type
 * triggerEventHandler receive the struct and return an int.
 */
namespace KeyFu
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Permissions;

    internal delegate int triggerEventHandler(lowLevelEventDataStruct eventData);


    [StructLayout(LayoutKind.Explicit)]
    internal struct lowLevelEventDataStruct
    {
        [FieldOffset(0)]
        internal Int32 eventType;
        [FieldOffset(4)]
        internal Int32 wParam;
        [FieldOffset(8)]
        internal WinAPI.tagKBDLLHOOKSTRUCT kbData;
        /// <summary>
        /// Shares offset 8 with kbData, so read it only when eventType is WH_MOUSE_LL.
        /// </summary>
        [FieldOffset(8)]
        internal WinAPI.tagMSLLHOOKSTRUCT msData;

        // Public Methods

        internal bool isEventInjected()
        {
            bool result = false;

            if (!eventType.Equals(WinAPI.WH_MOUSE_LL))
            {
                result = ((kbData.flags & WinAPI.LLKHF_INJECTED) != 0);
            }
            else
            {
                result = ((msData.flags & WinAPI.LLMHF_INJECTED) != 0);
            }

            return result;
        }

        internal bool isEventILInjected()
        {
            bool result = false;

            if (!eventType.Equals(WinAPI.WH_MOUSE_LL))
            {
                result = ((kbData.flags & WinAPI.LLKHF_LOWER_IL_INJECTED) != 0);
            }
            else
            {
                result = ((msData.flags & WinAPI.LLMHF_LOWER_IL_INJECTED) != 0);
            }

            return result;
        }

        /// <summary>
        /// True when the event's extra-info value equals Program.appDwExtraInfo, which lets callers
        /// tell events tagged with that value apart from all others.
        /// </summary>
        internal bool isEventOwnInjected()
        {
            bool result = false;

            if (!eventType.Equals(WinAPI.WH_MOUSE_LL))
            {
                result = kbData.dwExtraInfo.Equals(Program.appDwExtraInfo);
            }
            else
            {
                result = msData.dwExtraInfo.Equals(Program.appDwExtraInfo);
            }

            return result;
        }

        /// <summary>
        /// The X button number sits in the high 16 bits of mouseData, hence the shift; keyboard
        /// events return 0.
        /// </summary>
        internal uint getXButtonValue()
        {
            uint result = 0;

            if (eventType.Equals(WinAPI.WH_MOUSE_LL))
            {
                result = msData.mouseData >> 16;
            }

            return result;
        }

        internal ushort getVkCode()
        {
            ushort result = 0;

            if(!eventType.Equals(WinAPI.WH_MOUSE_LL))
            {
                result = (ushort)kbData.vkCode;
            }
            else
            {
                // Mouse messages map to the button's virtual-key code, so mouse buttons and keys
                // share one code space; any wParam not listed here, such as a move or wheel
                // message, leaves the result at 0.
                switch (wParam)
                {
                    case WinAPI.WM_LBUTTONDOWN:
                        result = WinAPI.VK_LBUTTON;
                        break;
                    case WinAPI.WM_LBUTTONUP:
                        result = WinAPI.VK_LBUTTON;
                        break;
                    case WinAPI.WM_RBUTTONDOWN:
                        result = WinAPI.VK_RBUTTON;
                        break;
                    case WinAPI.WM_RBUTTONUP:
                        result = WinAPI.VK_RBUTTON;
                        break;
                    case WinAPI.WM_MBUTTONDOWN:
                        result = WinAPI.VK_MBUTTON;
                        break;
                    case WinAPI.WM_MBUTTONUP:
                        result = WinAPI.VK_MBUTTON;
                        break;
                    case WinAPI.WM_XBUTTONDOWN:
                        // A high word above XBUTTON1 means the second X button; any other value,
                        // including 0, maps to VK_XBUTTON1.
                        result = (ushort)((getXButtonValue() > WinAPI.XBUTTON1) ? WinAPI.VK_XBUTTON2 : WinAPI.VK_XBUTTON1);
                        break;
                    case WinAPI.WM_XBUTTONUP:
                        result = (ushort)((getXButtonValue() > WinAPI.XBUTTON1) ? WinAPI.VK_XBUTTON2 : WinAPI.VK_XBUTTON1);
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Callers subtract two of these as unsigned values to measure the gap between events.
        /// </summary>
        internal uint getTimestamp()
        {
            uint result = 0;

            if (!eventType.Equals(WinAPI.WH_MOUSE_LL))
            {
                result = kbData.time;
            }
            else
            {
                result = msData.time;
            }

            return result;
        }

        internal bool isKeyDown()
        {
            bool result = false;

            if (!eventType.Equals(WinAPI.WH_MOUSE_LL))
            {
                // A keyboard event counts as down while the LLKHF_UP flag is clear, so
                // auto-repeated presses also read as down.
                result = ((kbData.flags & WinAPI.LLKHF_UP) == 0);
            }
            else
            {
                // For the mouse only the four button-down messages count as down; up, move and
                // wheel messages all return false.
                result = ((wParam == WinAPI.WM_LBUTTONDOWN) ||
                                (wParam == WinAPI.WM_RBUTTONDOWN) ||
                                (wParam == WinAPI.WM_MBUTTONDOWN) ||
                                (wParam == WinAPI.WM_XBUTTONDOWN));
            }

            return result;
        }

        internal WinAPI.tagPOINT getPoint()
        {
            // Keyboard events return this zeroed point.
            WinAPI.tagPOINT result = new WinAPI.tagPOINT();

            if (eventType.Equals(WinAPI.WH_MOUSE_LL))
            {
                result = msData.pt;
            }

            return result;
        }
    }
}
