/*
 * Keeps the current UiAppTheme, persists it through IUiPreferenceService and pushes it onto an
 * attached root element as an ElementTheme, raising ThemeChanged after each push. AttachRoot must
 * come before ApplySaved or SetAsync for the theme to reach the UI; otherwise Current changes but
 * nothing is applied, and attaching later does not apply it by itself.
 */
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Galtaro.Shell.Services.LocalStorage;

namespace Galtaro.Shell.Services.Theming;

public sealed class UiAppThemeService : IUiAppThemeService
{
    private readonly IUiPreferenceService _prefs;
    private FrameworkElement? _root;

    public UiAppTheme Current { get; private set; }

    public ElementTheme CurrentElementTheme => ToElementTheme(Current);

    public event EventHandler? ThemeChanged;

    public UiAppThemeService(IUiPreferenceService prefs)
    {
        _prefs = prefs;
    }

    public void AttachRoot(FrameworkElement root)
    {
        _root = root;
    }

    public void ApplySaved()
    {
        var saved = _prefs.GetAppThemeAsync().GetAwaiter().GetResult();
        // With no saved preference this is the enum's default value.
        Current = saved.GetValueOrDefault();
        Apply(Current);
    }

    public async Task SetAsync(UiAppTheme theme, CancellationToken ct = default)
    {
        // Current changes before the save, so it already holds the new theme if persistence throws
        // and Apply never runs.
        Current = theme;
        await _prefs.SetAppThemeAsync(theme, ct);
        Apply(theme);
    }

    private void Apply(UiAppTheme theme)
    {
        if (_root is null) return;
        _root.RequestedTheme = ToElementTheme(theme);
        ThemeChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// High-contrast choices map to plain Light or Dark; any other value becomes Default.
    /// </summary>
    private static ElementTheme ToElementTheme(UiAppTheme theme) => theme switch
    {
        UiAppTheme.Light or UiAppTheme.HighContrastLight => ElementTheme.Light,
        UiAppTheme.Dark or UiAppTheme.HighContrastDark => ElementTheme.Dark,
        _ => ElementTheme.Default,
    };
}
