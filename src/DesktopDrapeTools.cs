using System.Windows.Forms;
using System.Runtime.InteropServices;

#region Windows structures converted from unmanaged code
/// <summary>
/// Sequential layout keeps the field order identical to the native Win32 structure for interop.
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
    /// Background leaves a clear area; FullDesktop spares the taskbar; FullScreen covers it.
    /// </summary>
    public enum DrapeTypes
    {
        Background,
        FullDesktop,
        FullScreen
    }
}
