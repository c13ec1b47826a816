using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client;
using Galtaro.Data.Dto.MeetingScheduler;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Scheduling;

/// <summary>The settings block of the Meeting Scheduler: a list of sections (general, host, meeting type and the Teams, Zoom and
/// Google Meet integrations), each with its own detail page.</summary>
public sealed partial class MeetingSchedulerSettingsControl : UserControl, IClosableControl
{
    // ----- Master/detail plumbing --------------------------------------------------

    private enum SectionKind
    {
        General = 0,
        Host = 1,
        MeetingType = 2,
        Teams = 3,
        Zoom = 4,
        GoogleMeet = 5
    }

    /// <summary>A block control goes straight to the detail, then fetches and binds the page's options (the lookup dropdowns) and
    /// settings together: neither has anything sensible to render on its own, so a single ListSpinner covers the whole first load.</summary>
    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unhooked first so a later reload of the control does not fetch and bind a second time.
        Loaded -= OnLoaded;
        MasterDetail.ShowDetail(false);
        ListSpinner.IsActive = true;
        try
        {
            // GetOptionsAsync and GetSettingsAsync are each their own HTTP round trip, so kick both off before awaiting either.
            Task<MeetingSchedulerAdminOptionsDto> optionsTask = _client.GaltaroTenant.MeetingScheduler.GetOptionsAsync();
            Task<MeetingSchedulerAdminSettingsDto?> settingsTask = _client.GaltaroTenant.MeetingScheduler.GetSettingsAsync();
            // A null response falls back to an empty DTO, so binding always gets an object and an
            // empty server reply just renders defaults.
            _options = await optionsTask ?? new MeetingSchedulerAdminOptionsDto();
            MeetingSchedulerAdminSettingsDto settings = await settingsTask ?? new MeetingSchedulerAdminSettingsDto();
            // Lookups are bound before Apply so the dropdowns already hold their items when the
            // saved values select into them.
            BindLookups();
            Apply(settings, false);
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
        finally
        {
            ListSpinner.IsActive = false;
        }
    }

    // ----- Regenerate --------------------------------------------------------------

    /// <summary>Confirms, then stamps a fresh booking-link code. Guarded against a loaded-but-unsaved draft so the new code can't race
    /// a pending settings save.</summary>
    private async void OnRegenerateClick(object sender, RoutedEventArgs e)
    {
        // Checked before the dialog opens, so the user is never asked to confirm an action that
        // would then be refused for unsaved edits.
        if (ActionBar.IsDirty)
        {
            ShowError("Save or cancel your changes before regenerating the booking link.");
            return;
        }

        ContentDialog confirm = new()
        {
            Title = "Regenerate booking link?",
            Content = "Every copy of the current link, including links you've shared and pages that embed it, stops working immediately. This can't be undone.",
            PrimaryButtonText = "Regenerate",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        };
        if (Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue("DefaultContentDialogStyle", out object? style) && style is Style dialogStyle)
            confirm.Style = dialogStyle;

        ContentDialogResult result;
        // If the dialog cannot be shown, the handler quits silently and nothing is regenerated.
        try { result = await confirm.ShowAsync(); }
        catch { return; }

        if (result != ContentDialogResult.Primary) return;

        MasterDetail.SetBusy(true);
        ErrorBar.IsOpen = false;
        try
        {
            // The server issues the code and returns the full settings, which replace what is
            // shown; a null reply leaves the page as it was and shows no message.
            MeetingSchedulerAdminSettingsDto? minted = await _client.GaltaroTenant.MeetingScheduler.RegenerateBookingLinkAsync();
            if (minted is not null)
            {
                Apply(minted, true);
                ShowStatus("A new booking link was issued. The old one no longer works.");
            }
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
        finally
        {
            MasterDetail.SetBusy(false);
        }
    }
}
