/*
 * Exposes the user32 AnimateWindow function and its flag values for showing or hiding a window
 * with an animation. Flags are single bits combined with bitwise OR, as in AW_SLIDE |
 * AW_VER_NEGATIVE, and dwTime is the duration in milliseconds.
 */
using System;
using System.Runtime.InteropServices;

namespace ClassLibraryOperation.Message
{
    // 窗体动画效果
    public class Win32
    {
        public const int AW_HOR_POSITIVE = 0x0001;
        public const int AW_HOR_NEGATIVE = 0x0002;
        public const int AW_VER_POSITIVE = 0x0004;
        public const int AW_VER_NEGATIVE = 0x0008;
        public const int AW_CENTER = 0x0010;
        public const int AW_HIDE = 0x10000;
        public const int AW_ACTIVATE = 0x20000;
        public const int AW_SLIDE = 0x40000;
        public const int AW_BLEND = 0x80000;

        [DllImport("user32.dll", EntryPoint = "AnimateWindow", CharSet = CharSet.Auto)]
        public static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);
    }
}
