/*
 * Constructor for the scheduler settings editor. It resolves the API client, forwards the detail
 * rail's close request, and binds the section list and the two provider combos to their sources.
 * It then routes the change event of each listed editor control to OnEdited, which centralises
 * edit tracking. Data loading is deferred to the Loaded handler.
 */
using System;
using System.Collections.ObjectModel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.MeetingScheduler;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Scheduling;

/// <summary>
/// The Meeting scheduler settings editor: one editor panel per section behind a
/// MasterDetailControl rail, with every editor control marking the settings as edited.
/// </summary>
public sealed partial class MeetingSchedulerSettingsControl : UserControl, IClosableControl
{
    private readonly ObservableCollection<SectionNode> _nodes = [];
    /// <summary>
    /// Both DTOs start as empty instances rather than null before any settings arrive.
    /// </summary>
    private MeetingSchedulerAdminSettingsDto _working = new();
    private MeetingSchedulerAdminOptionsDto _options = new();
    private string _savedJson = string.Empty;
    private string _baselineSignature = string.Empty;

    public MeetingSchedulerSettingsControl()
    {
        InitializeComponent();
        // The region's provider is null when the control sits outside a navigation region, so the
        // global ServiceLocator is the fallback. GetRequiredService throws if the client is not
        // registered.
        _client = (Uno.Extensions.Navigation.UI.Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider).GetRequiredService<IGaltaroClient>();
        // Re-raises with this control as sender, so listeners never see MasterDetail. The
        // null-conditional call makes it a no-op with no subscribers.
        MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
        // An ObservableCollection lets later changes to _nodes show in the list without
        // reassigning ItemsSource.
        SectionList.ItemsSource = _nodes;
        HostProviderCombo.ItemsSource = HostProviderOptions;
        TypeProviderCombo.ItemsSource = TypeProviderOptions;
        // Dirty-tracking handlers for every editor control.
        foreach (var box in new[] { AnnouncementBox, HostNameBox, HostTitleBox, HostBioBox, HostPhotoBox, HostLinkIdBox, HostMailboxBox, HostNotifyBox, HostStaticLinkBox,
            HostPhoneBox, HostLocationBox, TypeNameBox, TypeKeyBox, TypeDescriptionBox, TypeLocationBox, SubjectsBox, FreeTextPromptBox,
            TeamsDirectoryBox, TeamsClientBox, ZoomAccountBox, ZoomClientBox, GoogleJsonBox })
        {
            box.TextChanged += (_, _) => OnEdited();
        }

        foreach (var numberBox in new[] { MinLeadBox, MaxDaysBox, DurationBox })
        {
            numberBox.ValueChanged += (_, _) => OnEdited();
        }

        foreach (var combo in new[] { EmployeeRoleCombo, ContactRoleCombo, NeedsReviewCombo, PendingApprovalCombo, LinkFieldCombo, ProviderFieldCombo, ExternalIdFieldCombo, HostProviderCombo, TypeProviderCombo, OpenSlotTypeCombo, BookedTypeCombo, BookedStatusCombo })
        {
            combo.SelectionChanged += (_, _) => OnEdited();
        }

        foreach (var toggle in new[] { ShowWeekendsToggle, HostActiveToggle, RequiresApprovalToggle, GoogleEnabledToggle })
        {
            toggle.Toggled += (_, _) => OnEdited();
        }

        foreach (var picker in new[] { AnnouncementFromPicker, AnnouncementUntilPicker })
        {
            picker.DateChanged += (_, _) => OnEdited();
        }

        // Password boxes raise PasswordChanged rather than TextChanged, so they are wired apart
        // from the text boxes.
        TeamsSecretBox.PasswordChanged += (_, _) => OnEdited();
        ZoomSecretBox.PasswordChanged += (_, _) => OnEdited();
        EligibleHostsList.SelectionChanged += (_, _) => OnEdited();
        // Entity picks get their own handler rather than the plain OnEdited call.
        HostEntityBox.EntityChosen += OnHostEntityChosen;
        Loaded += OnLoaded;
    }
}
