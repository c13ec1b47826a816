/*
 * Persists UI preferences as strings, numbers and booleans in the app's local settings container,
 * one entry per flat string key. Most values are scoped to a tenant and a logged-in user through
 * BuildKey. Until both can be resolved, reads return null or false and writes are skipped without
 * error. The app theme, and window bounds when deviceScoped is set, use device-wide keys instead.
 * Most accessors catch and log storage exceptions rather than throwing. Readers accept several
 * stored types, so values written in other forms still parse.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Windows.Storage;
using Galtaro.Shell.Services.Theming;

namespace Galtaro.Shell.Services.LocalStorage;

public class UiPreferenceService : IUiPreferenceService
{
    /// <summary>
    /// Location segment for app-wide settings that are still per tenant and user, such as
    /// UiTextSize.
    /// </summary>
    private const string AppLocationKey = "App";
    /// <summary>
    /// A complete key that does not go through BuildKey, so the theme can be read and written
    /// before anyone logs in.
    /// </summary>
    private const string DeviceAppThemeKey = "UiPref::device::AppTheme";
    private readonly ILogger<UiPreferenceService> _logger;
    private readonly IAuthSettingService _authSettings;
    private readonly ApplicationDataContainer _container;
    private const string TimelineActiveCategoriesSetting = "TimelineActiveCategories";
    private const string TimelineSortDescendingSetting = "TimelineSortDescending";

    public Task<UiAppTheme?> GetAppThemeAsync(CancellationToken ct = default)
    {
        try
        {
            // Stored as the enum's name. A missing entry, a non-string value or an unparsable name
            // yields null, so callers can fall back to their own default.
            if (_container.Values.TryGetValue(DeviceAppThemeKey, out var raw)
                && raw is string s
                && Enum.TryParse<UiAppTheme>(s, out var parsed))
            {
                return Task.FromResult<UiAppTheme?>(parsed);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to read AppTheme");
        }
        return Task.FromResult<UiAppTheme?>(null);
    }

    public Task SetAppThemeAsync(UiAppTheme value, CancellationToken ct = default)
    {
        // Written as the enum name, which is the form GetAppThemeAsync parses.
        try { _container.Values[DeviceAppThemeKey] = value.ToString(); }
        catch (Exception ex) { _logger.LogError(ex, "Failed to write AppTheme={Value}", value); }
        return Task.CompletedTask;
    }

    public Task<UiTextSize?> GetUiTextSizeAsync(CancellationToken ct = default)
    {
        try
        {
            // Uses the App location, so the text size follows the tenant and user; with no
            // resolved user the result is null.
            var key = BuildKey(AppLocationKey, "UiTextSize");
            if (key is null) return Task.FromResult<UiTextSize?>(null);
            if (_container.Values.TryGetValue(key, out var raw)
                && raw is string s
                && Enum.TryParse<UiTextSize>(s, out var parsed))
            {
                return Task.FromResult<UiTextSize?>(parsed);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to read UiTextSize");
        }
        return Task.FromResult<UiTextSize?>(null);
    }

    public Task SetUiTextSizeAsync(UiTextSize value, CancellationToken ct = default)
    {
        try
        {
            var key = BuildKey(AppLocationKey, "UiTextSize");
            // Without a resolved user the size is not saved at all.
            if (key is null) return Task.CompletedTask;
            _container.Values[key] = value.ToString();
        }
        catch (Exception ex) { _logger.LogError(ex, "Failed to write UiTextSize={Value}", value); }
        return Task.CompletedTask;
    }

    public UiPreferenceService(ILogger<UiPreferenceService> logger, IAuthSettingService authSettings)
    {
        _logger = logger;
        _authSettings = authSettings;
        // LocalSettings is the app's per-device settings store; its values persist across
        // launches.
        _container = ApplicationData.Current.LocalSettings;
    }

    /// <summary>
    /// Builds the per-tenant, per-user key from the last tenant key and the email of the first user
    /// marked logged in under that tenant. Returns null if the location, the tenant key, the
    /// tenant's user list or that email is missing. Example: tenant key T, email E, location "App"
    /// and setting "UiTextSize" give "UiPref::t-T::u-E::App::UiTextSize", so another user on the
    /// same device gets a separate entry.
    /// </summary>
    private string? BuildKey(string locationKey, string setting)
    {
        if (string.IsNullOrWhiteSpace(locationKey)) return null;
        var lastTenantKey = _authSettings.LastTenantKey;
        if (string.IsNullOrWhiteSpace(lastTenantKey)) return null;
        if (!_authSettings.AuthStorage.TenantUserDictionary.TryGetValue(lastTenantKey, out var users))
            return null;
        var userEmail = users.FirstOrDefault(u => u.IsLoggedIn)?.Email;
        if (string.IsNullOrWhiteSpace(userEmail)) return null;
        return $"UiPref::t-{lastTenantKey}::u-{userEmail}::{locationKey}::{setting}";
    }

    /// <summary>
    /// With deviceScoped set, the key depends only on windowKey, e.g. "UiPref::device::Main::WinX",
    /// and needs no login. Otherwise it goes through BuildKey, where a null windowKey becomes an
    /// empty location and so yields null.
    /// </summary>
    private string? BuildWindowKey(string? windowKey, string setting, bool deviceScoped)
    {
        if (deviceScoped)
        {
            return string.IsNullOrWhiteSpace(windowKey) ? null : $"UiPref::device::{windowKey}::{setting}";
        }
        return BuildKey(windowKey ?? string.Empty, setting);
    }

    public Task<uint?> GetRowsPerPageAsync(string locationKey, CancellationToken ct = default)
    {
        try
        {
            var key = BuildKey(locationKey, "RowsPerPage");
            if (key is null) return Task.FromResult<uint?>(null);
            // A missing entry and a stored null both mean no saved row count.
            if (!_container.Values.TryGetValue(key, out var raw) || raw is null)
                return Task.FromResult<uint?>(null);

            // ApplicationDataContainer round-trips numbers as the storing type; tolerate
            // uint/int/long to survive typed-binding round-trips.
            if (raw is uint u) return Task.FromResult<uint?>(u);
            // A negative int or long is not a valid row count and falls through to the null
            // result.
            if (raw is int i && i >= 0) return Task.FromResult<uint?>((uint)i);
            if (raw is long l && l >= 0) return Task.FromResult<uint?>((uint)l);
            if (raw is string s && uint.TryParse(s, out var parsed)) return Task.FromResult<uint?>(parsed);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to read RowsPerPage for {Location}", locationKey);
        }
        return Task.FromResult<uint?>(null);
    }

    public Task SetRowsPerPageAsync(string locationKey, uint value, CancellationToken ct = default)
    {
        try
        {
            var key = BuildKey(locationKey, "RowsPerPage");
            if (key is null) return Task.CompletedTask;
            // Stored as uint, which the reader's first branch matches directly.
            _container.Values[key] = value;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to write RowsPerPage={Value} for {Location}", value, locationKey);
        }
        return Task.CompletedTask;
    }

    public Task<double?> GetPaneWidthAsync(string locationKey, CancellationToken ct = default)
    {
        try
        {
            var key = BuildKey(locationKey, "PaneWidth");
            if (key is null) return Task.FromResult<double?>(null);
            if (!_container.Values.TryGetValue(key, out var raw) || raw is null)
                return Task.FromResult<double?>(null);

            // Any numeric type is widened to double. Text is parsed with the current culture's
            // number format. Other types fall through to null.
            if (raw is double d) return Task.FromResult<double?>(d);
            if (raw is float f) return Task.FromResult<double?>(f);
            if (raw is int i) return Task.FromResult<double?>(i);
            if (raw is long l) return Task.FromResult<double?>(l);
            if (raw is string s && double.TryParse(s, out var p)) return Task.FromResult<double?>(p);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to read PaneWidth for {Location}", locationKey);
        }
        return Task.FromResult<double?>(null);
    }

    public Task SetPaneWidthAsync(string locationKey, double value, CancellationToken ct = default)
    {
        try
        {
            var key = BuildKey(locationKey, "PaneWidth");
            if (key is null) return Task.CompletedTask;
            // Stored as double, matching the reader's first branch.
            _container.Values[key] = value;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to write PaneWidth={Value} for {Location}", value, locationKey);
        }
        return Task.CompletedTask;
    }

    public Task<bool?> GetPanePinnedAsync(string locationKey, CancellationToken ct = default)
    {
        try
        {
            var key = BuildKey(locationKey, "PanePinned");
            if (key is null) return Task.FromResult<bool?>(null);
            if (!_container.Values.TryGetValue(key, out var raw) || raw is null)
                return Task.FromResult<bool?>(null);

            // Only a real bool, or text that bool.TryParse accepts such as "True" or "false",
            // counts; anything else gives null.
            if (raw is bool b) return Task.FromResult<bool?>(b);
            if (raw is string s && bool.TryParse(s, out var p)) return Task.FromResult<bool?>(p);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to read PanePinned for {Location}", locationKey);
        }
        return Task.FromResult<bool?>(null);
    }

    public Task SetPanePinnedAsync(string locationKey, bool value, CancellationToken ct = default)
    {
        try
        {
            var key = BuildKey(locationKey, "PanePinned");
            if (key is null) return Task.CompletedTask;
            _container.Values[key] = value;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to write PanePinned={Value} for {Location}", value, locationKey);
        }
        return Task.CompletedTask;
    }

    /// <summary>
    /// Each part is read with the same scope flag, so bounds saved device-scoped are found only
    /// when deviceScoped is set here too.
    /// </summary>
    public Task<WindowBounds?> GetWindowBoundsAsync(string windowKey, bool deviceScoped = false, CancellationToken ct = default)
    {
        try
        {
            var width = TryReadInt(windowKey, "WinWidth", deviceScoped);
            var height = TryReadInt(windowKey, "WinHeight", deviceScoped);
            // Size is the required part — without it we can't resurrect the window anyway.
            if (width is null || height is null)
                return Task.FromResult<WindowBounds?>(null);

            // Position and maximized flag are optional; missing entries default to 0, 0 and not
            // maximized, so a saved size alone still returns bounds.
            var x = TryReadInt(windowKey, "WinX", deviceScoped) ?? 0;
            var y = TryReadInt(windowKey, "WinY", deviceScoped) ?? 0;
            var maximized = TryReadBool(windowKey, "WinMaximized", deviceScoped) ?? false;
            return Task.FromResult<WindowBounds?>(new(x, y, width.Value, height.Value, maximized));
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to read WindowBounds for {Window}", windowKey);
            return Task.FromResult<WindowBounds?>(null);
        }
    }

    public Task SetWindowBoundsAsync(string windowKey, WindowBounds bounds, bool deviceScoped = false, CancellationToken ct = default)
    {
        try
        {
            // BuildWindowKey returns null when user identity isn't resolved (never logged
            // in / tenant unset).
            // Callers should skip persistence in that case; leaving the slot empty
            // is the correct signal to the next launch that there's no scoping
            // context yet.
            var xKey = BuildWindowKey(windowKey, "WinX", deviceScoped);
            if (xKey is null) return Task.CompletedTask;
            _container.Values[xKey] = bounds.X;
            // The remaining keys differ from xKey only in the setting name, which neither key
            // builder inspects, so with the same login state they are non-null too.
            _container.Values[BuildWindowKey(windowKey, "WinY", deviceScoped)!] = bounds.Y;
            _container.Values[BuildWindowKey(windowKey, "WinWidth", deviceScoped)!] = bounds.Width;
            _container.Values[BuildWindowKey(windowKey, "WinHeight", deviceScoped)!] = bounds.Height;
            _container.Values[BuildWindowKey(windowKey, "WinMaximized", deviceScoped)!] = bounds.IsMaximized;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to write WindowBounds for {Window}", windowKey);
        }
        return Task.CompletedTask;
    }

    private int? TryReadInt(string? windowKey, string setting, bool deviceScoped = false)
    {
        var key = BuildWindowKey(windowKey, setting, deviceScoped);
        if (key is null) return null;
        if (!_container.Values.TryGetValue(key, out var raw) || raw is null) return null;
        if (raw is int i) return i;
        if (raw is long l) return (int)l;
        // A double is truncated toward zero, e.g. 120.7 becomes 120.
        if (raw is double d) return (int)d;
        if (raw is string s && int.TryParse(s, out var parsed)) return parsed;
        return null;
    }

    private bool? TryReadBool(string? windowKey, string setting, bool deviceScoped = false)
    {
        var key = BuildWindowKey(windowKey, setting, deviceScoped);
        if (key is null) return null;
        if (!_container.Values.TryGetValue(key, out var raw) || raw is null) return null;
        if (raw is bool b) return b;
        if (raw is string s && bool.TryParse(s, out var parsed)) return parsed;
        return null;
    }

    /// <summary>
    /// Null here means nothing usable was stored, while an empty set means an empty selection was
    /// saved.
    /// </summary>
    public Task<ImmutableHashSet<string>?> GetTimelineActiveCategoriesAsync(string locationKey, CancellationToken ct = default)
        => Task.FromResult<ImmutableHashSet<string>?>(
            TryGetTimelineActiveCategoriesSync(locationKey, out var keys) ? keys : null);

    /// <summary>
    /// Returns false with an empty set when there is no user key, no entry, a non-string entry or a
    /// read failure.
    /// </summary>
    public bool TryGetTimelineActiveCategoriesSync(string locationKey, out ImmutableHashSet<string> keys)
    {
        keys = ImmutableHashSet<string>.Empty;
        try
        {
            var key = BuildKey(locationKey, TimelineActiveCategoriesSetting);
            if (key is null) return false;
            if (!_container.Values.TryGetValue(key, out var raw) || raw is not string s) return false;
            // An empty string is a saved empty selection, not a missing value, so it returns true.
            if (s.Length == 0)
            {
                keys = ImmutableHashSet<string>.Empty;
                return true;
            }
            // Splits on commas, trimming entries and dropping blanks: " a, ,b" gives {a, b}.
            keys = s.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .ToImmutableHashSet();
            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to read TimelineActiveCategories for {Location}", locationKey);
            keys = ImmutableHashSet<string>.Empty;
            return false;
        }
    }

    public Task SetTimelineActiveCategoriesAsync(string locationKey, IEnumerable<string> keys, CancellationToken ct = default)
    {
        try
        {
            var key = BuildKey(locationKey, TimelineActiveCategoriesSetting);
            if (key is null) return Task.CompletedTask;
            // Blank keys are dropped, duplicates removed and the rest sorted. So ["b", "a", "b", "
            // "] is stored as "a,b", and the same set always yields the same text. An empty input
            // stores "", which the reader returns as an empty set.
            var joined = string.Join(",", keys.Where(k => !string.IsNullOrWhiteSpace(k)).Distinct().OrderBy(k => k));
            _container.Values[key] = joined;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to write TimelineActiveCategories for {Location}", locationKey);
        }
        return Task.CompletedTask;
    }

    /// <summary>
    /// The false case becomes null rather than the default true.
    /// </summary>
    public Task<bool?> GetTimelineSortDescendingAsync(string locationKey, CancellationToken ct = default)
        => Task.FromResult<bool?>(
            TryGetTimelineSortDescendingSync(locationKey, out var sortDescending) ? sortDescending : (bool?)null);

    /// <summary>
    /// When nothing is stored, the output defaults to true (descending), but the method returns
    /// false so callers can tell a default from a saved choice. The read goes through TryReadBool
    /// with device scope off, so it uses the same per-user key as the setter.
    /// </summary>
    public bool TryGetTimelineSortDescendingSync(string locationKey, out bool sortDescending)
    {
        sortDescending = true;
        var stored = TryReadBool(locationKey, TimelineSortDescendingSetting, false);
        if (stored is null) return false;
        sortDescending = stored.Value;
        return true;
    }

    public Task SetTimelineSortDescendingAsync(string locationKey, bool sortDescending, CancellationToken ct = default)
    {
        try
        {
            var key = BuildKey(locationKey, TimelineSortDescendingSetting);
            if (key is null) return Task.CompletedTask;
            _container.Values[key] = sortDescending;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to write TimelineSortDescending={Value} for {Location}", sortDescending, locationKey);
        }
        return Task.CompletedTask;
    }

    /// <summary>
    /// Same type handling as GetRowsPerPageAsync. On any miss or failure it returns false with
    /// rowsPerPage left at 0.
    /// </summary>
    public bool TryGetRowsPerPageSync(string locationKey, out uint rowsPerPage)
    {
        rowsPerPage = 0u;
        try
        {
            var key = BuildKey(locationKey, "RowsPerPage");
            if (key is null) return false;
            if (!_container.Values.TryGetValue(key, out var raw) || raw is null) return false;

            if (raw is uint u) { rowsPerPage = u; return true; }
            if (raw is int i && i >= 0) { rowsPerPage = (uint)i; return true; }
            if (raw is long l && l >= 0) { rowsPerPage = (uint)l; return true; }
            if (raw is string s && uint.TryParse(s, out var parsed)) { rowsPerPage = parsed; return true; }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to read RowsPerPage for {Location}", locationKey);
        }
        return false;
    }

    private const string HiddenSearchColumnsSetting = "HiddenSearchColumns";

    /// <summary>The column headers hidden in a search results grid (stored as a JSON array; null when never saved).</summary>
    public Task<IReadOnlySet<string>?> GetHiddenSearchColumnsAsync(string locationKey, CancellationToken ct = default)
    {
        try
        {
            var key = BuildKey(locationKey, HiddenSearchColumnsSetting);
            if (key is null) return Task.FromResult<IReadOnlySet<string>?>(null);
            if (!_container.Values.TryGetValue(key, out var raw) || raw is not string s)
                return Task.FromResult<IReadOnlySet<string>?>(null);
            // The text "null" deserializes to null and becomes an empty set. Malformed JSON
            // throws, is logged below and yields null.
            var headers = System.Text.Json.JsonSerializer.Deserialize<List<string>>(s) ?? [];
            // Ordinal comparison, so headers that differ only in case stay distinct.
            return Task.FromResult<IReadOnlySet<string>?>(headers.ToHashSet(StringComparer.Ordinal));
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to read HiddenSearchColumns for {Location}", locationKey);
        }
        return Task.FromResult<IReadOnlySet<string>?>(null);
    }

    public Task SetHiddenSearchColumnsAsync(string locationKey, IReadOnlyCollection<string> headers, CancellationToken ct = default)
    {
        try
        {
            var key = BuildKey(locationKey, HiddenSearchColumnsSetting);
            if (key is null) return Task.CompletedTask;
            // Written as a JSON array, so headers that contain commas survive the round trip.
            _container.Values[key] = System.Text.Json.JsonSerializer.Serialize(headers);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to write HiddenSearchColumns for {Location}", locationKey);
        }
        return Task.CompletedTask;
    }
    /// <summary>A named value kept for a location (a map of name to text), per tenant and user.</summary>
    public bool TryGetMapValueSync(string locationKey, string name, out string value)
    {
        value = string.Empty;
        try
        {
            // The "Map::" prefix keeps these names apart from the fixed setting names used with
            // the same location.
            var key = BuildKey(locationKey, "Map::" + name);
            if (key is null) return false;
            // Only string entries count; value stays empty whenever false is returned.
            if (!_container.Values.TryGetValue(key, out var raw) || raw is not string s) return false;
            value = s;
            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to read {Name} for {Location}", name, locationKey);
        }
        return false;
    }

    public Task SetMapValueAsync(string locationKey, string name, string value, CancellationToken ct = default)
    {
        try
        {
            var key = BuildKey(locationKey, "Map::" + name);
            if (key is null) return Task.CompletedTask;
            _container.Values[key] = value;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to write {Name}={Value} for {Location}", name, value, locationKey);
        }
        return Task.CompletedTask;
    }

    /// <summary>A named on/off option kept for a location, per tenant and user.</summary>
    public bool TryGetMapOptionSync(string locationKey, string name, out bool value)
    {
        value = false;
        try
        {
            // A separate "MapOption::" prefix, so an option and a map value with the same name are
            // different entries.
            var key = BuildKey(locationKey, "MapOption::" + name);
            if (key is null) return false;
            // Only a stored bool is accepted; unlike TryReadBool, text such as "true" is not
            // parsed.
            if (!_container.Values.TryGetValue(key, out var raw) || raw is not bool b) return false;
            value = b;
            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to read {Name} for {Location}", name, locationKey);
        }
        return false;
    }

    public Task SetMapOptionAsync(string locationKey, string name, bool value, CancellationToken ct = default)
    {
        try
        {
            var key = BuildKey(locationKey, "MapOption::" + name);
            if (key is null) return Task.CompletedTask;
            _container.Values[key] = value;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to write {Name}={Value} for {Location}", name, value, locationKey);
        }
        return Task.CompletedTask;
    }

    private const string DockLayoutSetting = "DockLayout";

    /// <summary>A saved docking layout document (null when never saved).</summary>
    public Task<string?> GetDockLayoutAsync(string layoutKey, CancellationToken ct = default)
    {
        try
        {
            // A null key, a missing entry and a non-string entry all fall through to the null
            // result.
            var key = BuildKey(layoutKey, DockLayoutSetting);
            if (key is not null && _container.Values.TryGetValue(key, out var raw) && raw is string s)
                return Task.FromResult<string?>(s);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to read DockLayout for {Layout}", layoutKey);
        }
        return Task.FromResult<string?>(null);
    }

    public Task SetDockLayoutAsync(string layoutKey, string document, CancellationToken ct = default)
    {
        try
        {
            var key = BuildKey(layoutKey, DockLayoutSetting);
            if (key is null) return Task.CompletedTask;
            // The layout document is stored as one string under the per-user key.
            _container.Values[key] = document;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to write DockLayout for {Layout}", layoutKey);
        }
        return Task.CompletedTask;
    }
}
