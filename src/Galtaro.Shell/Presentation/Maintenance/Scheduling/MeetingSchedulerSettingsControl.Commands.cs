/*
 * Carries out the editor's commands on the in-memory working copy `_working`: removing hosts and
 * meeting types, saving, reverting, testing provider connections and building booking links. Each
 * edit recomputes the dirty flag by comparing `Signature()` with `_baselineSignature`. Save
 * collects the open section into `_working` and sends a deep copy that also carries the secrets
 * typed into the password boxes. It then replaces the editor state with the settings the server
 * returns. Cancel restores the state from `_savedJson`. The connection test refuses to run while
 * there are unsaved edits, because it works against the saved server-side settings.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Microsoft.UI.Xaml; using Microsoft.UI.Xaml.Controls; using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Windows.ApplicationModel.DataTransfer;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Api.Client.Serialization;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto.MeetingScheduler;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Presentation.Maintenance.Scheduling;

/// <summary>
/// Tenant Admin → Maintenance → Meeting Scheduler. Edited in a working copy and saved in one go: the meeting types, the hosts
/// and the online meeting provider connections (Microsoft Teams, Zoom and Google Meet).
/// </summary>
public sealed partial class MeetingSchedulerSettingsControl : UserControl, IClosableControl
{
    private void RemoveHost_Click(object sender, RoutedEventArgs e)
    {
        if (_current?.Item is not MeetingHostDto host) return;
        _working.Settings.Hosts.Remove(host);
        // Clears the removed host's id from every meeting type, so no type still lists it. A type
        // whose only eligible host was this one ends up with an empty list, which `HostLinks`
        // treats as open to every host.
        foreach (var type in _working.Settings.MeetingTypes) type.EligibleHostIds.Remove(host.PublicHostId);
        RebuildNodes();
        // The removed node no longer exists, so selection moves to the first General section.
        Select(SectionKind.General, 0);
        ActionBar.IsDirty = Signature() != _baselineSignature;
    }

    private void RemoveType_Click(object sender, RoutedEventArgs e)
    {
        if (_current?.Item is not MeetingTypeDto type) return;
        _working.Settings.MeetingTypes.Remove(type);
        RebuildNodes();
        Select(SectionKind.General, 0);
        ActionBar.IsDirty = Signature() != _baselineSignature;
    }

    private async void OnSaveRequested(object? sender, EventArgs e)
    {
        // Writes pending edits from the open detail section into `_working` before it is copied;
        // without this, the last edits would not be sent.
        if (_current != null) Collect(_current);

        // A serialize/deserialize round trip gives a separate object, so setting the secrets below
        // never changes `_working`.
        var payload = JsonSerializer.Deserialize(
            JsonSerializer.Serialize(_working, MeetingSchedulerJsonContext.Default.MeetingSchedulerAdminSettingsDto),
            MeetingSchedulerJsonContext.Default.MeetingSchedulerAdminSettingsDto)!;
        // A blank or whitespace-only box is sent as null rather than as an empty string.
        payload.TeamsClientSecret = string.IsNullOrWhiteSpace(TeamsSecretBox.Password) ? null : TeamsSecretBox.Password;
        payload.ZoomClientSecret = string.IsNullOrWhiteSpace(ZoomSecretBox.Password) ? null : ZoomSecretBox.Password;
        payload.GoogleMeetServiceAccountJson = string.IsNullOrWhiteSpace(GoogleJsonBox.Text) ? null : GoogleJsonBox.Text;

        MasterDetail.SetBusy(true);
        ErrorBar.IsOpen = false;
        StatusBar.IsOpen = false;
        try
        {
            // A null reply counts as a failure. On success, `Apply` replaces the editor state with
            // the server's version and keeps the current selection.
            var saved = await _client.GaltaroTenant.MeetingScheduler.SaveSettingsAsync(payload);
            if (saved == null) { ShowError("Save did not return the settings."); return; }
            Apply(saved, keepSelection: true);
            ShowStatus("Saved.");
        }
        catch (Exception ex) { ShowError(ex.Message); }
        finally { MasterDetail.SetBusy(false); }
    }

    private void OnCancelRequested(object? sender, EventArgs e)
    {
        // Deserializing `_savedJson` gives a fresh object, so earlier working edits cannot leak
        // back in.
        var saved = JsonSerializer.Deserialize(_savedJson, MeetingSchedulerJsonContext.Default.MeetingSchedulerAdminSettingsDto);
        if (saved != null) Apply(saved, keepSelection: true);
        ErrorBar.IsOpen = false;
    }

    private async void TestConnection_Click(object sender, RoutedEventArgs e)
    {
        if (_current?.Item is not MeetingHostDto host) return;
        // The server tests with the saved settings, so unsaved edits would not be what gets
        // tested.
        if (ActionBar.IsDirty) { ShowError("Save your changes first. The test uses the saved settings."); return; }

        var settings = _working.Settings;
        // Only providers whose settings section is present are tested, each paired with its
        // display name.
        var providers = new List<(MeetingProviderKind, string)>();
        if (settings.Teams is not null) providers.Add((MeetingProviderKind.Teams, "Microsoft Teams"));
        if (settings.Zoom is not null) providers.Add((MeetingProviderKind.Zoom, "Zoom"));
        if (settings.GoogleMeet is not null) providers.Add((MeetingProviderKind.GoogleMeet, "Google Meet"));
        if (providers.Count == 0)
        {
            TestConnectionResult.Text = "No online meeting provider is set up yet. Set up Microsoft Teams, Zoom or Google Meet first.";
            return;
        }

        TestConnectionButton.IsEnabled = false;
        TestConnectionResult.Text = "Testing…";
        var lines = new List<string>();
        try
        {
            // Providers are tested one after another. Each has its own try block, so if Teams and
            // Zoom are set up and Zoom throws, both still get a result line.
            foreach (var (kind, name) in providers)
            {
                try
                {
                    var result = await _client.GaltaroTenant.MeetingScheduler.TestProviderAsync(host.PublicHostId, kind);
                    lines.Add(result?.Success == true
                        ? $"{name}: connected. Galtaro can reach this host's account."
                        : $"{name}: failed. {result?.Error ?? "No response."}");
                }
                catch (Exception ex) { lines.Add($"{name}: failed. {ex.Message}"); }
            }
            TestConnectionResult.Text = string.Join(Environment.NewLine, lines);
        }
        finally { TestConnectionButton.IsEnabled = true; }
    }

    private void CopyBookingUrl_Click(object sender, RoutedEventArgs e)
    {
        var url = _working.BookingPageUrl;
        // Without a booking URL there is nothing to copy, and no status message is shown.
        if (string.IsNullOrEmpty(url)) return;

        var package = new DataPackage();
        package.SetText(url);
        Clipboard.SetContent(package);
        ShowStatus("Booking link copied.");
    }

    private string TypeLink(MeetingTypeDto type)
    {
        var url = _working.BookingPageUrl;
        // With booking URL U and key "intro" the link is U + "/intro". A null URL or an empty key
        // gives the placeholder text instead.
        return url == null || type.Key.Length == 0 ? "(available after the first save)" : url + "/" + type.Key;
    }

    private string HostLinks(MeetingHostDto host)
    {
        var url = _working.BookingPageUrl;
        if (url == null || string.IsNullOrWhiteSpace(host.PublicHostId))
            return "(available after you save)";

        // A type with an empty eligible list counts for every host. Each line is the type name
        // followed by U/key/hostId.
        var lines = _working.Settings.MeetingTypes
            .Where(t => t.EligibleHostIds.Count == 0 || t.EligibleHostIds.Contains(host.PublicHostId))
            .Select(t => $"{t.Name}: {url}/{t.Key}/{host.PublicHostId}").ToList();

        return lines.Count == 0 ? "(this host takes no meeting types)" : string.Join(Environment.NewLine, lines);
    }

    private static void SelectId(ComboBox combo, int id)
    {
        // Falls back to the first option when the id is not found, or to null when the list is
        // empty or is not made of lookup options.
        var items = (combo.ItemsSource as IEnumerable<CalendarLookupOptionDto>)?.ToList() ?? [];
        combo.SelectedItem = items.FirstOrDefault(o => o.Id == id) ?? items.FirstOrDefault();
    }

    /// <summary>
    /// Returns 0 when nothing is selected.
    /// </summary>
    private static int IdOf(ComboBox combo) => (combo.SelectedItem as CalendarLookupOptionDto)?.Id ?? 0;

    /// <summary>
    /// An empty NumberBox reports NaN, which maps to 0. `Math.Round` rounds half to even, so 2.5
    /// becomes 2 and 3.5 becomes 4.
    /// </summary>
    private static int IntOf(NumberBox box) => double.IsNaN(box.Value) ? 0 : (int)Math.Round(box.Value);

    private static string? NullIfBlank(string? value) => string.IsNullOrWhiteSpace(value) ? null : value.Trim();

    /// <summary>
    /// Uses midnight of the date. The DateTime passed in has unspecified kind, so the offset is the
    /// local one.
    /// </summary>
    private static DateTimeOffset? ToPickerDate(DateOnly? date) => date is { } d ? new DateTimeOffset(d.ToDateTime(TimeOnly.MinValue)) : null;

    /// <summary>
    /// Keeps only the calendar date of the picker value and drops its time and offset.
    /// </summary>
    private static DateOnly? FromPickerDate(DateTimeOffset? date) => date is { } d ? DateOnly.FromDateTime(d.Date) : null;

    private void ShowError(string message) { ErrorBar.Message = message; ErrorBar.IsOpen = true; }
    private void ShowStatus(string message) { StatusBar.Message = message; StatusBar.IsOpen = true; }
}
