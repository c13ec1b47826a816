using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.MeetingScheduler;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Scheduling;

public sealed partial class MeetingSchedulerSettingsControl : UserControl, IClosableControl
{
    /// <summary>
    /// Every meeting type names its provider, so the type list has an entry for each kind.
    /// </summary>
    private static readonly ProviderOption[] TypeProviderOptions =
        [new("No online meeting", MeetingProviderKind.None), new("Microsoft Teams", MeetingProviderKind.Teams), new("Zoom", MeetingProviderKind.Zoom), new("Google Meet", MeetingProviderKind.GoogleMeet)];

    /// <summary>
    /// The first entry pairs "(Default)" with a null kind, so a host without an override keeps its meeting type's provider.
    /// </summary>
    private static readonly ProviderOption[] HostProviderOptions =
        [new("(Default)", null), new("No online meeting", MeetingProviderKind.None), new("Microsoft Teams", MeetingProviderKind.Teams), new("Zoom", MeetingProviderKind.Zoom), new("Google Meet", MeetingProviderKind.GoogleMeet)];
    private readonly Galtaro.Api.Client.Infrastructure.IGaltaroClient _client;
    private SectionNode? _current;
    private bool _loading;
    public event System.EventHandler? CloseRequested;
}
