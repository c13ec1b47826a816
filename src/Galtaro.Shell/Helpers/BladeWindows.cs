using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml;

namespace Galtaro.Shell.Helpers;

/// <summary>Popped-out blade windows. A floating window hosts its own XamlRoot, so pickers
/// anchored inside it need that root and HWND instead of the main window's. The floating
/// window registers itself here and elements are resolved by matching their XamlRoot.</summary>
public static class BladeWindows
{
    /// <summary>
    /// Not synchronized; Register, Unregister and For are expected on the UI thread.
    /// </summary>
    private static readonly List<Window> _popped = new();

    public static void Register(Window window)
    {
        // Registering twice is ignored, so one Unregister always removes the window.
        if (!_popped.Contains(window))
        {
            _popped.Add(window);
        }
    }

    public static void Unregister(Window window) => _popped.Remove(window);

    /// <summary>The window rooting this element — a popped-out blade's floating window, else the
    /// current window.</summary>
    public static Window? For(UIElement? element)
    {
        var root = element?.XamlRoot;
        // Elements not yet in a tree have no XamlRoot and fall through to the current window.
        if (root != null)
        {
            foreach (var window in _popped)
            {
                if (window.Content?.XamlRoot == root)
                {
                    return window;
                }
            }
        }

        // Window.Current can be null, which HandleFor turns into an exception.
        return Window.Current;
    }

    /// <summary>
    /// Pickers need the HWND of the window actually hosting the element, or they open over the
    /// wrong window.
    /// </summary>
    public static IntPtr HandleFor(UIElement? element) =>
        WinRT.Interop.WindowNative.GetWindowHandle(
            For(element) ?? throw new InvalidOperationException("No active window"));
}
