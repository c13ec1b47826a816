using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Galtaro.Shell.Services.LocalStorage;

namespace Galtaro.Shell.Services.Theming;

/// <summary>
/// Controls the application-wide light/dark/follow-system theme.
/// Applies <see cref="FrameworkElement.RequestedTheme"/> on the root shell element and
/// persists the preference so it survives a restart.
/// </summary>
public interface IUiAppThemeService
{
    /// <summary>Gets the <see cref="UiAppTheme"/> that is currently applied.</summary>
    UiAppTheme Current { get; }

    /// <summary>
    /// Wires the root <see cref="FrameworkElement"/> so that future calls to
    /// <see cref="SetAsync"/> and <see cref="ApplySaved"/> can set
    /// <see cref="FrameworkElement.RequestedTheme"/>. Call once after shell load.
    /// </summary>
    void AttachRoot(FrameworkElement root);

    /// <summary>
    /// Reads the saved preference and applies it synchronously.
    /// Call once at app start, right after the shell root is available.
    /// </summary>
    void ApplySaved();

    /// <summary>
    /// Applies <paramref name="theme"/> immediately and persists it via
    /// <see cref="IUiPreferenceService"/>.
    /// </summary>
    Task SetAsync(UiAppTheme theme, CancellationToken ct = default);
}
