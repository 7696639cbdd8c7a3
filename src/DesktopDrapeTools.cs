/*
 * Declares the Win32 structures and user32 calls used by the drape: it finds the taskbar window
 * and shows or hides it, and it brings a window forward. It also measures the screen rectangle of
 * whatever window lies under a given point. The mode enum at the end names the three ways the
 * drape can cover the screen.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

#region Windows structures converted from unmanaged code
/// <summary>
/// Sequential layout keeps the fields in declared order, so the structs can be passed by value to
/// the user32 calls below.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct POINT
{
    public int X;
    public int Y;
}
[StructLayout(LayoutKind.Sequential)]
public struct RECT
{
    public int left, top, right, bottom;
}
#endregion Windows structures converted from unmanaged code

namespace ZenviTix
{
    /// <summary>
    /// The user32 calls that find, show and raise windows and measure the one under the cursor.
    /// </summary>
    public static class DesktopDrapeTools
    {
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 5;

        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        private static extern IntPtr WindowFromPoint(POINT point);
        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

        /// <summary>
        /// Gives the screen bounds of the window at the point; leaves them as they were when
        /// there is none.
        /// </summary>
        public static void GetControlUnderCursorRect(int x, int y, ref int left, ref int top, ref int width, ref int height)
        {
            POINT point = new POINT();
            point.X = x;
            point.Y = y;
            RECT rect;
            // WindowFromPoint may return a child control rather than a top-level window, so the
            // bounds measured are those of the control under the point. For example, a rectangle
            // of left 10, top 20, right 310 and bottom 220 gives width 300 and height 200.
            if (GetWindowRect(WindowFromPoint(point), out rect))
            {
                left = rect.left;
                top = rect.top;
                width = rect.right - rect.left;
                height = rect.bottom - rect.top;
            }
        }

        public static void ShowOrHideTaskbar(bool show)
        {
            // The taskbar is looked up by its window class on each call, so hiding and showing act
            // on whatever taskbar window exists at that moment.
            ShowWindow(FindWindow("Shell_TrayWnd", null), show ? SW_SHOW : SW_HIDE);
        }
    }

    public enum DrapeTypes
    {
        Background,
        FullDesktop,
        FullScreen
    }
}
