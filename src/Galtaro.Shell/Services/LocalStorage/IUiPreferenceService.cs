/*
 * Declares get and set pairs for the shell's UI preferences: theme, text size, rows per page, pane
 * width and pinning, window bounds, timeline filters and order, hidden search columns, map values
 * and options, and dock layouts. Most of them are keyed by a location, window or layout string
 * that names where the setting applies. Async getters return nullable values, so callers supply
 * their own default when nothing comes back.
 */
using System.Collections.Immutable;
using Galtaro.Shell.Services.Theming;

namespace Galtaro.Shell.Services.LocalStorage;

/// <summary>Per-tenant, per-user UI preferences kept on this device.</summary>
public interface IUiPreferenceService
{
    Task<UiAppTheme?> GetAppThemeAsync(CancellationToken ct = default);
    Task SetAppThemeAsync(UiAppTheme value, CancellationToken ct = default);
    Task<UiTextSize?> GetUiTextSizeAsync(CancellationToken ct = default);
    Task SetUiTextSizeAsync(UiTextSize value, CancellationToken ct = default);
    Task<uint?> GetRowsPerPageAsync(string locationKey, CancellationToken ct = default);
    Task SetRowsPerPageAsync(string locationKey, uint value, CancellationToken ct = default);
    /// <summary>
    /// The TryGet…Sync members mirror some getters with a bool result and an out value, giving an
    /// answer without awaiting.
    /// </summary>
    bool TryGetRowsPerPageSync(string locationKey, out uint rowsPerPage);
    Task<double?> GetPaneWidthAsync(string locationKey, CancellationToken ct = default);
    Task SetPaneWidthAsync(string locationKey, double value, CancellationToken ct = default);
    Task<bool?> GetPanePinnedAsync(string locationKey, CancellationToken ct = default);
    Task SetPanePinnedAsync(string locationKey, bool value, CancellationToken ct = default);
    /// <summary>
    /// Window bounds alone take a deviceScoped flag, false by default, on both the get and the set.
    /// </summary>
    Task<WindowBounds?> GetWindowBoundsAsync(string windowKey, bool deviceScoped = false, CancellationToken ct = default);
    Task SetWindowBoundsAsync(string windowKey, WindowBounds bounds, bool deviceScoped = false, CancellationToken ct = default);
    Task<ImmutableHashSet<string>?> GetTimelineActiveCategoriesAsync(string locationKey, CancellationToken ct = default);
    bool TryGetTimelineActiveCategoriesSync(string locationKey, out ImmutableHashSet<string> keys);
    /// <summary>
    /// The setter takes any sequence of keys while the getter returns an ImmutableHashSet, so
    /// duplicates collapse and the order is not kept.
    /// </summary>
    Task SetTimelineActiveCategoriesAsync(string locationKey, IEnumerable<string> keys, CancellationToken ct = default);
    Task<bool?> GetTimelineSortDescendingAsync(string locationKey, CancellationToken ct = default);
    bool TryGetTimelineSortDescendingSync(string locationKey, out bool sortDescending);
    Task SetTimelineSortDescendingAsync(string locationKey, bool sortDescending, CancellationToken ct = default);
    Task<IReadOnlySet<string>?> GetHiddenSearchColumnsAsync(string locationKey, CancellationToken ct = default);
    Task SetHiddenSearchColumnsAsync(string locationKey, IReadOnlyCollection<string> headers, CancellationToken ct = default);
    bool TryGetMapValueSync(string locationKey, string name, out string value);
    Task SetMapValueAsync(string locationKey, string name, string value, CancellationToken ct = default);
    bool TryGetMapOptionSync(string locationKey, string name, out bool value);
    Task SetMapOptionAsync(string locationKey, string name, bool value, CancellationToken ct = default);
    Task<string?> GetDockLayoutAsync(string layoutKey, CancellationToken ct = default);
    Task SetDockLayoutAsync(string layoutKey, string document, CancellationToken ct = default);
}
