// The named controls the code-built InitializeComponent (ActionQueuesAdminControl.cs) fills, the first load
// (LoadQueryCatalogAsync) and the send-text outcomes an action's parameters carry (SmsOutcomes).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto.ActionQueues;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Presentation.Maintenance.ActionQueues;

public sealed partial class ActionQueuesAdminControl
{
    private TextBlock CountText = null!;
    private InfoBar ErrorBar = null!;
    private ListView QueueList = null!;
    private ProgressRing ListSpinner = null!;
    private TextBox NameBox = null!;
    private TextBox DescriptionBox = null!;
    private ComboBox QueryCombo = null!;
    private TextBlock QueryHint = null!;
    private ComboBox ItemTypeCombo = null!;
    private ComboBox KeyColumnCombo = null!;
    private ComboBox TitleColumnCombo = null!;
    private ComboBox SubtitleColumnCombo = null!;
    private ComboBox ModeCombo = null!;
    private ComboBox CapabilityCombo = null!;
    private TextBlock ModeHint = null!;
    private CheckBox ActiveCheck = null!;
    private CheckBox ToastCheck = null!;
    private CheckBox PushCheck = null!;
    private NumberBox SortBox = null!;
    private Button AddActionButton = null!;
    private StackPanel ActionsPanel = null!;
    private StackPanel SubscriptionsPanel = null!;
    private EditorActionBar ActionBar = null!;
    private DockBlade MasterDetail = null!;

    /// <summary>
    /// The first load: the query catalogue the queue's query is picked from (grouped queries can't list work
    /// items), the action library, the active users and the roles a subscription targets, and the active
    /// templates with a text version an action can open on; then the queue list.
    /// </summary>
    private async Task LoadQueryCatalogAsync()
    {
        try
        {
            var queries = await _client.GaltaroTenant.ActionQueues.GetQueriesAsync() ?? [];
            _queries = queries.Where(q => !q.IsGrouped).ToList();
            _library = await _client.GaltaroTenant.ActionQueues.GetLibraryAsync() ?? [];
            _users = (await _client.GaltaroTenant.User.ListAsync() ?? [])
                .Where(u => u.IsActive).OrderBy(u => u.EntityName).ToList();
            _roles = (await _client.GaltaroTenant.Role.ListAsync() ?? []).OrderBy(r => r.Name).ToList();
            _smsTemplates = (await _client.GaltaroTenant.MessageTemplate.GetAllTemplatesAsync() ?? [])
                .Where(t => t.IsActive && t.HasSmsVersion).OrderBy(t => t.Name).ToList();

            QueryCombo.ItemsSource = _queries;
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }

        await LoadListAsync(null);
    }
}

/// <summary>
/// The outcomes of a send-text action, kept in the action's <see cref="ActionQueueActionDto.Parameters"/>: under each
/// outcome's key, the comma-separated ids of the message templates that count as that outcome.
/// </summary>
internal static class SmsOutcomes
{
    public const string SentKey = "sent";
    public const string GaveUpKey = "gaveUp";

    /// <summary>Each outcome's parameter key and the label its picker shows.</summary>
    public static readonly IReadOnlyList<(string Key, string Label)> Keys =
    [
        (SentKey, "Counts as sent"),
        (GaveUpKey, "Counts as gave up"),
    ];

    /// <summary>A send-text action: its client-side consequence is the text window.</summary>
    public static bool IsSmsKind(ActionQueueClientBehaviorEnum behavior) => behavior == ActionQueueClientBehaviorEnum.Text;

    /// <summary>The tokens of a comma-separated list, trimmed, empty ones dropped.</summary>
    public static string[] Tokens(string? csv) =>
        (csv ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
}
