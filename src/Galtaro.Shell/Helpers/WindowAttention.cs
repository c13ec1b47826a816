using System.Runtime.InteropServices;
using Microsoft.UI.Xaml;

namespace Galtaro.Shell.Helpers;

/// <summary>
/// Draws the user's eye to a window that is not in front: on Windows its taskbar button flashes
/// until the window comes forward or Clear is called. Other systems have no such call.
/// </summary>
public static class WindowAttention
{
    [StructLayout(LayoutKind.Sequential)]
    private struct FLASHWINFO
    {
        public uint cbSize;
        public nint hwnd;
        public uint dwFlags;
        public uint uCount;
        public uint dwTimeout;
    }

    private const uint FLASHW_STOP = 0;
    private const uint FLASHW_TRAY = 0x2;
    private const uint FLASHW_TIMERNOFG = 0xC;

    [DllImport("user32.dll")]
    private static extern bool FlashWindowEx(ref FLASHWINFO info);

    /// <summary>The native handle of the window; zero where there is none.</summary>
    public static nint HandleOf(Window window)
    {
        try
        {
            return WinRT.Interop.WindowNative.GetWindowHandle(window);
        }
        catch (Exception)
        {
            return nint.Zero;
        }
    }

    public static void Raise(Window window) => Flash(window, FLASHW_TRAY | FLASHW_TIMERNOFG);

    public static void Clear(Window window) => Flash(window, FLASHW_STOP);

    private static void Flash(Window window, uint flags)
    {
        if (!OperatingSystem.IsWindows() || HandleOf(window) is var hwnd && hwnd == nint.Zero)
        {
            return;
        }

        var info = new FLASHWINFO { cbSize = (uint)Marshal.SizeOf<FLASHWINFO>(), hwnd = hwnd, dwFlags = flags };
        FlashWindowEx(ref info);
    }
}
