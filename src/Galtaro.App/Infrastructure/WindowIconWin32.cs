using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.UI.Xaml;
using Galtaro.Shell.Helpers;
namespace Galtaro.App.Infrastructure;

/// <summary>
/// Sets the window icon through WinUI's <c>AppWindow.SetIcon</c> and then sends both
/// WM_SETICON messages, loading the small and the big icon from the file at the exact
/// pixel sizes the window's DPI asks for.
/// </summary>
internal static class WindowIconWin32
{
    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern nint LoadImageW(nint hInst, string name, uint type, int cx, int cy, uint load);
    [DllImport("user32.dll")] private static extern nint SendMessageW(nint hWnd, uint msg, nint wParam, nint lParam);
    [DllImport("user32.dll")] private static extern uint GetDpiForWindow(nint hWnd);
    [DllImport("user32.dll")] private static extern int GetSystemMetricsForDpi(int index, uint dpi);

    private const uint WM_SETICON = 0x0080;
    private const int ICON_SMALL = 0;
    private const int ICON_BIG = 1;
    private const uint IMAGE_ICON = 1;
    private const uint LR_LOADFROMFILE = 0x10;
    private const int SM_CXICON = 11;      // large-icon edge
    private const int SM_CXSMICON = 49;    // small-icon edge

    public static void Apply(Window window, string icoPath)
    {
        // A missing .ico file skips every step, including the WinUI SetIcon call.
        if (!OperatingSystem.IsWindows() || !File.Exists(icoPath))
        {
            return;
        }

        try
        {
            // SetIcon from WinUI comes first; the WM_SETICON messages that follow replace its
            // icons with images sized for the current DPI.
            window.AppWindow.SetIcon(icoPath);

            var hwnd = WindowAttention.HandleOf(window);
            if (hwnd == nint.Zero)
            {
                return;
            }

            var dpi = GetDpiForWindow(hwnd);
            if (dpi == 0)
            {
                // GetDpiForWindow returns 0 for a window handle that is not valid; 96 is the
                // baseline DPI.
                dpi = 96;
            }

            // The small icon for the title bar, the big one for the taskbar / alt-tab,
            // each at the system metric for this DPI.
            SetIcon(hwnd, icoPath, ICON_SMALL, GetSystemMetricsForDpi(SM_CXSMICON, dpi));
            // At 96 DPI these sizes are typically 16 px for the small icon and 32 px for the big
            // one, and they scale with DPI.
            SetIcon(hwnd, icoPath, ICON_BIG, GetSystemMetricsForDpi(SM_CXICON, dpi));
        }
        catch
        {
            // Cosmetic — a missing window icon must never block startup.
        }
    }

    private static void SetIcon(nint hwnd, string icoPath, int which, int size)
    {
        // LR_LOADFROMFILE makes the name a file path, and hInst must then be zero; the image is
        // loaded at exactly size × size.
        var icon = LoadImageW(nint.Zero, icoPath, IMAGE_ICON, size, size, LR_LOADFROMFILE);
        if (icon == nint.Zero)
        {
            return;
        }

        // lParam = the HICON; the window keeps using it.
        SendMessageW(hwnd, WM_SETICON, which, icon);
    }
}
