using System.Threading;
using System.Threading.Tasks;
using Galtaro.Shell.Services.LocalStorage;

namespace Galtaro.Shell.Services.Theming;

/// <summary>
/// Controls the application-wide UI text-size preference.
/// Scales a curated set of <c>GaltaroFontSize*</c> app resources (written into
/// <see cref="Microsoft.UI.Xaml.Application.Resources"/>) by a factor that depends on the
/// chosen <see cref="UiTextSize"/>.
/// </summary>
public interface IUiTextSizeService
{
    /// <summary>Gets the <see cref="UiTextSize"/> that is currently applied.</summary>
    UiTextSize Current { get; }

    /// <summary>
    /// Reads the saved preference and applies it synchronously.
    /// Must be called on the UI thread after <c>Application.Resources</c> is ready.
    /// </summary>
    void ApplySaved();

    /// <summary>
    /// Applies <paramref name="size"/> immediately (scales the resources) and persists it
    /// via <see cref="IUiPreferenceService"/>.
    /// </summary>
    Task SetAsync(UiTextSize size, CancellationToken ct = default);
}
