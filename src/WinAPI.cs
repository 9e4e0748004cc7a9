namespace KeyFu
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Win32 declarations KeyFu calls: low level hooks, injected input and library loading,
    /// with Windows' own values and layouts.
    /// </summary>
    internal static class WinAPI
    {
        internal const int WH_KEYBOARD_LL = 13;
        internal const int WH_MOUSE_LL = 14;

        internal const int WM_LBUTTONDOWN = 0x0201;
        internal const int WM_LBUTTONUP = 0x0202;
        internal const int WM_RBUTTONDOWN = 0x0204;
        internal const int WM_RBUTTONUP = 0x0205;
        internal const int WM_MBUTTONDOWN = 0x0207;
        internal const int WM_MBUTTONUP = 0x0208;
        internal const int WM_XBUTTONDOWN = 0x020B;
        internal const int WM_XBUTTONUP = 0x020C;

        internal const uint LLKHF_LOWER_IL_INJECTED = 0x02;
        internal const uint LLKHF_INJECTED = 0x10;
        internal const uint LLKHF_UP = 0x80;
        internal const uint LLMHF_INJECTED = 0x01;
        internal const uint LLMHF_LOWER_IL_INJECTED = 0x02;

        internal const int VK_LBUTTON = 0x01;
        internal const int VK_RBUTTON = 0x02;
        internal const int VK_MBUTTON = 0x04;
        internal const int VK_XBUTTON1 = 0x05;
        internal const int VK_XBUTTON2 = 0x06;

        internal const uint KEYEVENTF_KEYUP = 0x0002;
        internal const uint MOUSEEVENTF_LEFTDOWN = 0x0002;
        internal const uint MOUSEEVENTF_LEFTUP = 0x0004;
        internal const uint MOUSEEVENTF_RIGHTDOWN = 0x0008;
        internal const uint MOUSEEVENTF_RIGHTUP = 0x0010;
        internal const uint MOUSEEVENTF_MIDDLEDOWN = 0x0020;
        internal const uint MOUSEEVENTF_MIDDLEUP = 0x0040;
        internal const uint MOUSEEVENTF_XDOWN = 0x0080;
        internal const uint MOUSEEVENTF_XUP = 0x0100;
        internal const uint XBUTTON1 = 0x0001;
        internal const uint XBUTTON2 = 0x0002;

        [StructLayout(LayoutKind.Sequential)]
        internal struct tagPOINT
        {
            internal int x;
            internal int y;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct tagKBDLLHOOKSTRUCT
        {
            internal uint vkCode;
            internal uint scanCode;
            internal uint flags;
            internal uint time;
            internal IntPtr dwExtraInfo;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct tagMSLLHOOKSTRUCT
        {
            internal tagPOINT pt;
            internal uint mouseData;
            internal uint flags;
            internal uint time;
            internal IntPtr dwExtraInfo;
        }

        internal delegate IntPtr HOOKPROC(int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        internal static extern IntPtr LoadLibrary(string lpLibFileName);

        [DllImport("kernel32")]
        internal static extern bool FreeLibrary(IntPtr hLibModule);

        [DllImport("kernel32")]
        internal static extern int GetLastError();

        [DllImport("user32.dll")]
        internal static extern IntPtr SetMessageExtraInfo(IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        internal static extern IntPtr SetWindowsHookEx(int idHook, HOOKPROC lpfn, IntPtr hmod, uint dwThreadId);

        [DllImport("user32.dll")]
        internal static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll")]
        internal static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        internal static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, IntPtr dwExtraInfo);

        [DllImport("user32.dll")]
        internal static extern void mouse_event(uint dwFlags, int dx, int dy, uint dwData, IntPtr dwExtraInfo);

        /// <summary>
        /// Entry i describes virtual-key code i.
        /// </summary>
        internal static readonly string[] virtualKeysHumanReadable = new string[] {
            "0x00    None",
            "0x01    Left Mouse Button",
            "0x02    Right Mouse Button",
            "0x03    Cancel (Control-Break)",
            "0x04    Middle Mouse Button (Mouse Wheel Click)",
            "0x05    X1 Button (Wheel Tilt)",
            "0x06    X2 Button (Wheel Tilt)",
            "0x07    Undefined",
            "0x08    Backspace",
            "0x09    Tab",
            "0x0A    LineFeed (Not Return)",
            "0x0B    Reserved",
            "0x0C    Clear",
            "0x0D    Enter (Return)",
            "0x0E    Undefined",
            "0x0F    Undefined",
            "0x10    Shift Key (see specific keys below)",
            "0x11    Control Key (see specific keys below)",
            "0x12    Alt Key (see specific keys below)",
            "0x13    Pause",
            "0x14    CapsLock",
            "0x15    Hanguel Mode",
            "0x16    Undefined",
            "0x17    Junja Mode",
            "0x18    Final Mode",
            "0x19    Kanji Mode",
            "0x1A    Undefined",
            "0x1B    Escape",
            "0x1C    IMEConvert",
            "0x1D    IMENonconvert",
            "0x1E    IMEAccept",
            "0x1F    IMEModeChange",
            "0x20    Space",
            "0x21    Prior",
            "0x22    PageDown",
            "0x23    End",
            "0x24    Home",
            "0x25    Left",
            "0x26    Up Arrow",
            "0x27    Right Arrow",
            "0x28    Down Arrow",
            "0x29    Select",
            "0x2A    Print",
            "0x2B    Execute",
            "0x2C    Print Screen",
            "0x2D    Insert",
            "0x2E    Delete",
            "0x2F    Help",
            "0x30    0 Key",
            "0x31    1 Key",
            "0x32    2 Key",
            "0x33    3 Key",
            "0x34    4 Key",
            "0x35    5 Key",
            "0x36    6 Key",
            "0x37    7 Key",
            "0x38    8 Key",
            "0x39    9 Key",
            "0x3A    Undefined",
            "0x3B    Undefined",
            "0x3C    Undefined",
            "0x3D    Undefined",
            "0x3E    Undefined",
            "0x3F    Undefined",
            "0x40    Undefined",
            "0x41    A",
            "0x42    B",
            "0x43    C",
            "0x44    D",
            "0x45    E",
            "0x46    F",
            "0x47    G",
            "0x48    H",
            "0x49    I",
            "0x4A    J",
            "0x4B    K",
            "0x4C    L",
            "0x4D    M",
            "0x4E    N",
            "0x4F    O",
            "0x50    P",
            "0x51    Q",
            "0x52    R",
            "0x53    S",
            "0x54    T",
            "0x55    U",
            "0x56    V",
            "0x57    W",
            "0x58    X",
            "0x59    Y",
            "0x5A    Z",
            "0x5B    Left Windows Key",
            "0x5C    Right Windows Key",
            "0x5D    Applications Key",
            "0x5E    Reserved",
            "0x5F    Sleep Key",
            "0x60    KeyPad 0",
            "0x61    KeyPad 1",
            "0x62    KeyPad 2",
            "0x63    Keyad 3",
            "0x64    KeyPad 4",
            "0x65    Keyad 5",
            "0x66    KeyPad 6",
            "0x67    Keypad  7",
            "0x68    Keypad  8",
            "0x69    Keypad  9",
            "0x6A    Keypad Multiply",
            "0x6B    Keypad Add",
            "0x6C    Keypad Separator",
            "0x6D    Keypad Subtract",
            "0x6E    Keypad Decimal",
            "0x6F    Keypad Divide",
            "0x70    F1",
            "0x71    F2",
            "0x72    F3",
            "0x73    F4",
            "0x74    F5",
            "0x75    F6",
            "0x76    F7",
            "0x77    F8",
            "0x78    F9",
            "0x79    F10",
            "0x7A    F11",
            "0x7B    F12",
            "0x7C    F13",
            "0x7D    F14",
            "0x7E    F15",
            "0x7F    F16",
            "0x80    F17",
            "0x81    F18",
            "0x82    F19",
            "0x83    F20",
            "0x84    F21",
            "0x85    F22",
            "0x86    F23",
            "0x87    F24",
            "0x88    Undefined",
            "0x89    Undefined",
            "0x8A    Undefined",
            "0x8B    Undefined",
            "0x8C    Undefined",
            "0x8D    Undefined",
            "0x8E    Undefined",
            "0x8F    Undefined",
            "0x90    NumLock",
            "0x91    Scroll",
            "0x92    OEM Specific",
            "0x93    OEM Specific",
            "0x94    OEM Specific",
            "0x95    OEM Specific",
            "0x96    OEM Specific",
            "0x97    Undefined",
            "0x98    Undefined",
            "0x99    Undefined",
            "0x9A    Undefined",
            "0x9B    Undefined",
            "0x9C    Undefined",
            "0x9D    Undefined",
            "0x9E    Undefined",
            "0x9F    Undefined",
            "0xA0    Left Shift Key",
            "0xA1    Right Shift Key",
            "0xA2    Left Control Key",
            "0xA3    Right Control Key",
            "0xA4    Left Alt Key",
            "0xA5    Right Alt Key",
            "0xA6    Browser Back",
            "0xA7    Browser Forward",
            "0xA8    Browser Refresh",
            "0xA9    Browser Stop",
            "0xAA    Browser Search",
            "0xAB    Browser Favorites",
            "0xAC    Browser Home",
            "0xAD    Volume Mute",
            "0xAE    Volume Down",
            "0xAF    Volume Up",
            "0xB0    Media Next Track",
            "0xB1    Media Previous Track",
            "0xB2    Media Stop",
            "0xB3    Media Play Pause",
            "0xB4    Launch Mail",
            "0xB5    Select Media",
            "0xB6    Launch Application 1",
            "0xB7    Launch Application 2",
            "0xB8    Reserved",
            "0xB9    Reserved",
            "0xBA    Oem ;:",
            "0xBB    Oem +=",
            "0xBC    Oem ,<",
            "0xBD    Oem -_",
            "0xBE    Oem .>",
            "0xBF    Oem /?",
            "0xC0    Oem ~`",
            "0xC1    Reserved",
            "0xC2    Reserved",
            "0xC3    Reserved",
            "0xC4    Reserved",
            "0xC5    Reserved",
            "0xC6    Reserved",
            "0xC7    Reserved",
            "0xC8    Reserved",
            "0xC9    Reserved",
            "0xCA    Reserved",
            "0xCB    Reserved",
            "0xCC    Reserved",
            "0xCD    Reserved",
            "0xCE    Reserved",
            "0xCF    Reserved",
            "0xD0    Reserved",
            "0xD1    Reserved",
            "0xD2    Reserved",
            "0xD3    Reserved",
            "0xD4    Reserved",
            "0xD5    Reserved",
            "0xD6    Reserved",
            "0xD7    Reserved",
            "0xD8    Unassigned",
            "0xD9    Unassigned",
            "0xDA    Unassigned",
            "0xDB    Oem [{",
            "0xDC    Oem \\|",
            "0xDD    Oem ]}",
            "0xDE    Oem \'\"",
            "0xDF    Oem8 (varies by keyboard)",
            "0xE0    Reserved",
            "0xE1    OEM Specific",
            "0xE2    Oem102 (either angle bracket or backslash on the RT 102-key keyboard)",
            "0xE3    OEM Specific",
            "0xE4    OEM Specific",
            "0xE5    IME Process Key",
            "0xE6    OEM Specific",
            "0xE7    Packet",
            "0xE8    Unassigned",
            "0xE9    OEM Specific",
            "0xEA    OEM Specific",
            "0xEB    OEM Specific",
            "0xEC    OEM Specific",
            "0xED    OEM Specific",
            "0xEE    OEM Specific",
            "0xEF    OEM Specific",
            "0xF0    OEM Specific",
            "0xF1    OEM Specific",
            "0xF2    OEM Specific",
            "0xF3    OEM Specific",
            "0xF4    OEM Specific",
            "0xF5    OEM Specific",
            "0xF6    Attn Key",
            "0xF7    CrSel Key",
            "0xF8    ExSel Key",
            "0xF9    Erase EOF Key",
            "0xFA    Play Key",
            "0xFB    Zoom Key",
            "0xFC    NoName (Reserved)",
            "0xFD    PA1 Key",
            "0xFE    Oem Clear (Clear Key)",
            "0xFF    Undefined"
        };
    }
}
