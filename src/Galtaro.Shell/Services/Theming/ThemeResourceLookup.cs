using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Services.Theming;

/// <summary>
/// Resolves a ThemeResource key from code for a given theme (an element's <see cref="FrameworkElement.ActualTheme"/>,
/// else the app's current theme), reading the resource dictionaries directly instead of going through
/// the live ThemeResource pipeline.
/// The application dictionaries are walked: local entries, then merged dictionaries (last first), then the
/// theme dictionaries for the requested theme ("Dark" then "Default" for dark, "Light" for light).
/// </summary>
public static class ThemeResourceLookup
{
    public static Brush? GetBrush(FrameworkElement element, string key)
        => Get(key, element?.ActualTheme ?? CurrentTheme()) as Brush;

    /// <summary>Brush without an element (panels/status surfaces that are not in the tree): app theme.</summary>
    public static Brush? GetBrush(string key)
        => Get(key, CurrentTheme()) as Brush;

    /// <summary>
    /// Runs <paramref name="apply"/> now and again on every theme change of <paramref name="element"/>
    /// (ActualThemeChanged) and, while the element is loaded, on every app-wide theme change
    /// (IUiAppThemeService.ThemeChanged, unsubscribed on Unloaded).
    /// </summary>
    public static void Track(FrameworkElement element, Action apply)
    {
        apply();
        // This subscription is never removed, so it lives as long as the element does.
        element.ActualThemeChanged += (_, _) => apply();
        var svc = ServiceLocator.GetService<IUiAppThemeService>();
        if (svc is null)
        {
            return;
        }
        EventHandler onThemeChanged = (_, _) => apply();
        element.Loaded += (_, _) =>
        {
            // Removing first keeps a repeated Loaded from subscribing the same handler twice.
            svc.ThemeChanged -= onThemeChanged;
            svc.ThemeChanged += onThemeChanged;
            apply();
        };
        element.Unloaded += (_, _) => svc.ThemeChanged -= onThemeChanged;
        // An element already loaded gets no Loaded event, so it is subscribed here directly.
        if (element.IsLoaded)
        {
            svc.ThemeChanged += onThemeChanged;
        }
    }

    public static object? Get(string key, ElementTheme theme) => Resolve(key, theme).value;

    internal static (object? value, bool found) Resolve(string key, ElementTheme theme)
    {
        var appRes = Application.Current?.Resources;
        if (appRes is null)
        {
            return (null, false);
        }
        try
        {
            // Anything other than Dark, including Default, is looked up as light.
            if (TryFind(appRes, key, theme == ElementTheme.Dark, out var v))
            {
                return (v, true);
            }
        }
        catch
        {
            // Walking unusual resource dictionaries must never throw into a UI path:
            // fall through to the plain lookup below.
        }
        // This plain lookup reports found as false even when it yields a value, so callers can
        // tell it apart from a themed hit.
        return (appRes.TryGetValue(key, out var any) ? any : null, false);
    }

    private static ElementTheme CurrentTheme()
    {
        var t = ServiceLocator.GetService<IUiAppThemeService>()?.CurrentElementTheme
                ?? ElementTheme.Default;
        // A service with no explicit choice, or no service, falls back to the application's
        // requested theme; an explicit Light or Dark wins.
        return t != ElementTheme.Default ? t : Application.Current?.RequestedTheme == ApplicationTheme.Dark
            ? ElementTheme.Dark : ElementTheme.Light;
    }

    private static bool TryFind(ResourceDictionary dict, string key, bool dark, out object? value)
    {
        foreach (var kv in dict)
        {
            if (kv.Key is string k && string.Equals(k, key, StringComparison.Ordinal))
            {
                value = kv.Value;
                return true;
            }
        }
        var merged = dict.MergedDictionaries;
        // Walked from last to first, so a later merged dictionary overrides an earlier one,
        // matching XAML precedence.
        for (var i = merged.Count - 1; i >= 0; i--)
        {
            if (TryFind(merged[i], key, dark, out value))
            {
                return true;
            }
        }
        // In dark mode "Dark" beats "Default"; light mode never consults "Default".
        foreach (var k in dark ? new[] { "Dark", "Default" } : new[] { "Light" })
        {
            if (ThemeDictionary(dict, k) is { } td && TryFind(td, key, dark, out value))
            {
                return true;
            }
        }
        value = null;
        return false;
    }

    private static ResourceDictionary? ThemeDictionary(ResourceDictionary dict, string themeKey)
    {
        foreach (var kv in dict.ThemeDictionaries)
        {
            if (kv.Key is string k && string.Equals(k, themeKey, StringComparison.Ordinal))
            {
                return kv.Value as ResourceDictionary;
            }
        }
        return null;
    }
}
