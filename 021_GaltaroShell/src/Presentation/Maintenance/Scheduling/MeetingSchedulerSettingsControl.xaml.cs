using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Scheduling;

public sealed partial class MeetingSchedulerSettingsControl : UserControl, IClosableControl
{
    /// <summary>
    /// The first entry pairs "(Default)" with a null key, so a selected null key means no provider
    /// is chosen. "foundry" and "foundry-cloud" are separate keys.
    /// </summary>
    private static readonly ProviderOption[] TypeProviderOptions =
        [new("(Default)", null), new("Local Database", "local"), new("Foundry Local", "foundry"), new("Microsoft Foundry", "foundry-cloud"), new("OpenAI", "openai")];

    /// <summary>
    /// Host keys differ from type keys for the same label, so "Microsoft Foundry" maps to
    /// "hostedagentservice" here.
    /// </summary>
    private static readonly ProviderOption[] HostProviderOptions =
        [new("(Default)", null), new("Microsoft Foundry", "hostedagentservice"), new("OpenAI", "openai"), new("Foundry Local", "foundry")];
    private readonly Galtaro.Api.Client.Infrastructure.IGaltaroClient _client;
    private SectionNode? _current;
    private bool _loading;
    public event System.EventHandler? CloseRequested;
}
