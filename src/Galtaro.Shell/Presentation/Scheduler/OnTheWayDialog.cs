using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Pipelines;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Capabilities;
using Galtaro.Shell.Services.Location;
using Galtaro.Shell.Services.Notifications;

namespace Galtaro.Shell.Presentation.Scheduler;

/// <summary>
/// The technician's private "I'm heading there now". Names the customer and offers how long the
/// customer gets to watch the indicator.
///
/// <see cref="OfferNextAsync"/> brings it up after a clock-in, so the only click a technician owes
/// each morning is the one on their next appointment.
/// </summary>
public static class OnTheWayDialog
{
    /// <summary>
    /// Without a capability service this returns false, so the dialog is offered nowhere.
    /// </summary>
    private static bool TenantHas(CapabilityEnum capability) =>
        ServiceLocator.ServiceProvider.GetService<ICapabilityService>()?.HasCapability(capability) ?? false;

    /// <summary>Offered only where the tenant has a pipeline whose stage is told.</summary>
    public static bool Available => TenantHas(CapabilityEnum.PipelineAppointmentTell);

    /// <summary>
    /// Order matters: ShowAsync preselects these by index, with Manual at 4 and 15, 30 and 60
    /// minutes at 1, 2 and 3.
    /// </summary>
    private static readonly (string Text, AppointmentNotifyModeEnum Mode, int Minutes)[] NotifyChoices =
    {
        ("Now", AppointmentNotifyModeEnum.Now, 0),
        ("In 15 minutes", AppointmentNotifyModeEnum.Schedule, 15),
        ("In 30 minutes", AppointmentNotifyModeEnum.Schedule, 30),
        ("In 1 hour", AppointmentNotifyModeEnum.Schedule, 60),
        ("Hold: I'll say when", AppointmentNotifyModeEnum.Manual, 0),
    };

    /// <summary>
    /// Null means sharing runs until the visit ends. An index lookup falls back to this first entry
    /// when a saved value isn't in the list.
    /// </summary>
    private static readonly (string Text, int? Minutes)[] ShareChoices =
    {
        ("Until the visit ends", null),
        ("30 minutes", 30),
        ("1 hour", 60),
        ("2 hours", 120),
        ("4 hours", 240),
    };

    /// <summary>
    /// Offer the next appointment after the given one, or today's first when none is given.
    /// Called right after a clock-in, so the offer lands on the one moment it is about.
    /// </summary>
    public static async Task OfferNextAsync(XamlRoot xamlRoot, IGaltaroClient client, int? afterEventId)
    {
        // Does nothing if the tenant lacks the capability or the client has no Opportunities API.
        if (!Available || client?.GaltaroTenant?.Opportunities is not { } api) return;
        try
        {
            var next = await api.GetNextAppointmentAsync(afterEventId);
            // A missing appointment or an EventId of zero or less means nothing to offer.
            if (next is null || next.EventId <= 0) return;
            var where = string.IsNullOrWhiteSpace(next.Address) ? string.Empty : "\n" + next.Address;
            var lead = afterEventId is null ? "You're clocked in. Your first appointment today" : "Your next appointment";
            // Falls back to the appointment's Name when there is no contact name.
            await ShowAsync(xamlRoot, client, next.EventId, next.ContactName ?? next.Name,
                $"{lead} is at {next.StartDate:h:mm tt}.{where}");
        }
        catch (Exception)
        {
            // Nothing to offer is not an error the technician should meet on the way in.
        }
    }

    public static async Task ShowAsync(XamlRoot xamlRoot, IGaltaroClient client, int eventId, string who, string? lead = null)
    {
        var api = client?.GaltaroTenant?.Opportunities;
        if (api is null) return;

        // A failed read ends the dialog with the error; it never offers a form built on an unknown
        // state.
        AppointmentActivationDto state;
        try { state = await api.GetActivationAsync(eventId) ?? new AppointmentActivationDto { EventId = eventId }; }
        catch (Exception ex) { await ShowMessageAsync(xamlRoot, "On the way", ex.Message); return; }

        // Anything already told stands. Asking again would send a second message -- which is what
        // "I'll say when" is for, and nobody else's job to trigger.
        if (state.Mode == AppointmentNotifyModeEnum.Now
            || state.Mode == AppointmentNotifyModeEnum.Schedule && state.ScheduledTime is not null)
        {
            await ShowMessageAsync(xamlRoot, "Already told", DescribeTold(state));
            return;
        }

        // Preselects the saved choice. Minutes other than 15, 30 or 60 fall back to "Now".
        var notify = new ComboBox
        {
            Header = "Tell " + who,
            ItemsSource = NotifyChoices.Select(c => c.Text),
            SelectedIndex = state.Mode is AppointmentNotifyModeEnum.Manual ? 4
                : state.NotifyMinutes switch { 15 => 1, 30 => 2, 60 => 3, _ => 0 },
        };
        var share = new ComboBox
        {
            Header = "Show them where you are",
            ItemsSource = ShareChoices.Select(c => c.Text),
            SelectedIndex = Array.FindIndex(ShareChoices, c => c.Minutes == state.ShareMinutes) is var found && found >= 0 ? found : 0,
            MaxWidth = 320,
            HorizontalAlignment = HorizontalAlignment.Left,
        };

        var content = new StackPanel { Spacing = 16 };
        if (!string.IsNullOrWhiteSpace(lead)) content.Children.Add(new TextBlock { Text = lead, TextWrapping = TextWrapping.Wrap });
        content.Children.Add(new TextBlock
        {
            Text = "Your location either way: whoever is here can see where every technician is.",
            TextWrapping = TextWrapping.Wrap,
            MaxWidth = 480,
        });
        content.Children.Add(notify);
        content.Children.Add(share);

        // Judged on the state as loaded; the Now state already returned above, so this is false
        // here and the button reads "Save".
        var isNow = state.Mode == AppointmentNotifyModeEnum.Now;
        var dialog = new ContentDialog
        {
            // The dataset's own spelling, not the UI's. This word greets a customer.
            Title = "On the way to " + DataSetTerms.CompanyWord + " " + DataSetTerms.PersonWord + " " + who,
            Content = content,
            PrimaryButtonText = isNow ? "Send and share" : "Save",
            CloseButtonText = "Cancel",
            XamlRoot = xamlRoot,
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        if (await dialog.ShowAsync() != ContentDialogResult.Primary) return;

        // A negative index means nothing is selected; it is treated as the first entry.
        var (_, mode, minutes) = NotifyChoices[notify.SelectedIndex < 0 ? 0 : notify.SelectedIndex];
        var (_, shareMinutes) = ShareChoices[share.SelectedIndex < 0 ? 0 : share.SelectedIndex];

        try
        {
            await api.ActivateAppointmentAsync(eventId, new AppointmentActivateRequestDto
            {
                Mode = mode,
                DelayMinutes = minutes,
                ShareMinutes = shareMinutes,
            });
            // Asking to share a location and having the OS withhold it would be a lie about what
            // the customer can see. Say so now, once, where someone can still grant it.
            await LocationSharingService.EnsureGrantedAsync();
        }
        catch (Exception ex) { await ShowMessageAsync(xamlRoot, "On the way", ex.Message); }
    }

    /// <summary>What the current state is, for "Already told" rather than silence.</summary>
    private static string DescribeTold(AppointmentActivationDto state)
    {
        var lines = new List<string>();
        // Starts with "Arrived" only when there is an arrival, no share window, and the notified
        // time equals the arrival time. A scheduled message not yet sent reports its time; any
        // other path assumes NotifiedTime is set.
        if (state.NotifiedTime is null && state.ArrivedTime is null && state.ScheduledTime is { } scheduled)
            lines.Add($"The customer will be told at {When(scheduled)}.");
        else if (state.ArrivedTime is not { } arrived || state.ShareUntil is not null || state.NotifiedTime != state.ArrivedTime)
            lines.Add($"On the way since {When(state.NotifiedTime!.Value)}.");
        else lines.Add($"Arrived at {When(arrived)}. No on-the-way message was sent.");

        if (state.ShareUntil is { } until)
        {
            if (state.ShareEndedTime is { } ended)
                lines.Add($"Location sharing ended at {When(ended)} ({EndReason(state.ShareEndReason)}).");
            else if (Local(until) > DateTime.Now)
                lines.Add($"The customer can follow the technician until {When(until)}.");
            else lines.Add($"Location sharing ran out at {When(until)}.");
        }
        else if (state.ArrivedTime is null)
            lines.Add("No location is being shared.");

        // Adds the arrival time only when the first line didn't already report it, so it never
        // shows twice.
        if (state.ArrivedTime is { } at && lines.Count > 0 && !lines[0].StartsWith("Arrived", StringComparison.Ordinal))
            lines.Add($"Arrived at {When(at)}.");

        return string.Join("\n", lines);
    }

    /// <summary>
    /// Any reason not listed, including null, reads as stopped by hand.
    /// </summary>
    private static string EndReason(string? reason) => reason switch
    {
        "Arrived" => "the technician arrived",
        "Completed" => "the visit was completed",
        "Cancelled" => "the visit was cancelled",
        _ => "stopped by hand",
    };

    /// <summary>
    /// Treats the value as UTC whatever Kind it arrives with, so an Unspecified value from the API
    /// isn't read as local time.
    /// </summary>
    private static DateTime Local(DateTime utc) => DateTime.SpecifyKind(utc, DateTimeKind.Utc).ToLocalTime();

    private static string When(DateTime utc)
    {
        var local = Local(utc);
        // Times from today show only the clock; other days add the weekday, for example "9:05 AM
        // on Monday".
        return local.Date == DateTime.Today ? $"{local:h:mm tt}" : $"{local:h:mm tt} on {local:dddd}";
    }

    private static async Task ShowMessageAsync(XamlRoot xamlRoot, string title, string message)
    {
        // With no XamlRoot the message is dropped, since the dialog has nothing to attach to.
        if (xamlRoot is null) return;
        var dialog = new ContentDialog
        {
            Title = title,
            Content = new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap },
            CloseButtonText = "OK",
            XamlRoot = xamlRoot,
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        await dialog.ShowAsync();
    }
}
