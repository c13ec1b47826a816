using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.Extensions.Logging;
using Galtaro.Api.Client;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto.ActionQueues;
using Galtaro.Data.Dto.MessageTemplates;
using Galtaro.Data.Dto.Orders.Fulfillment;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Services.Toast;
using Galtaro.Shell.State;
using Galtaro.Shell.State.ActionQueues;
using Galtaro.Shell.State.MessageTemplates;
using Galtaro.Shell.State.Orders.Fulfillment;

namespace Galtaro.Shell.Presentation.Maintenance.ActionQueues;

// notification-actions.AC3.1 + .AC3.3 + .AC3.4 — admin manages the queue's action
// set (standard moves + named webhooks) and the user (+ role) subscription set.
// Both panels follow the Company Options apply-to-every-row + unsaved-changes model:
// changes accumulate on a local working list and IQueueEditCommands.Save diffs that
// list against the server; the admin Save button commits once on the toolbar. Both
// panels invalidate the same IActiveAdminQueue so the dispatcher's resolved set never
// goes stale.
[SuppressMessage("ReSharper", "InconsistentNaming")]
[SuppressMessage("Reliability", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "Disposed in Dispose()")]
public sealed partial class ActionQueuesAdminControl : UserControl, IClosableControl
{
    /// <summary>
    /// Marker values that stand for a not-yet-saved action and role. They start with "@", so they
    /// are kept apart from real keys, and they must never reach the server as real keys.
    /// </summary>
    private const string NewActionSentinel = "@new";
    private const string NewRoleSentinel = "@newRole";
    /// <summary>
    /// This label prefix is public and static, so other code can build or strip webhook action
    /// labels the same way. Changing the text would change how webhook entries are told apart from
    /// standard moves.
    /// </summary>
    public static readonly string WebhookSuffix = "[Webhook] ";
    private const string PushUnavailableTooltip = "Stored now; delivery lands when push notifications ship.";

    private const string FieldComboBoxStyleKey = "GaltaroFieldComboBoxStyle";
    private const string SupportingTextStyleKey = "GaltaroSupportingTextStyle";
    private const string SectionHeaderTextStyleKey = "GaltaroSectionHeaderTextStyle";

    private readonly ILogger<ActionQueuesAdminControl>? _logger;
    private readonly ISecurityClient _securityClient;
    private readonly MessageTemplatesStates _templatesState;
    private readonly ActionQueuesClient? _actionQueuesClient;
    private readonly ActionQueuesStates _actionQueuesStates;
    private readonly ShellState _shellState;
    private readonly IEntityCommands _entityCommands;
    private readonly string _queueKey;

    // Hoisted from PopulatePickersAsync's two fan-out calls so the selection-change
    // handler can resolve a chosen action's kind/template and pivot the action editor's
    // section between move-side + webhook-side without re-fetching catalog data.
    private IReadOnlyList<OrderFulfillmentStatusDto> _moveStateCatalog = [];
    private IReadOnlyList<MessageTemplateProviderDto> _webhookProviders = [];
    private IReadOnlyList<MessageTemplateSummaryDto> _webhookTemplates = [];

    /// <summary>
    /// The parameterless constructor exists for XAML and design-time creation. Every dependency is
    /// null here, so any handler that touches the injected services will fail unless the DI
    /// constructor was used.
    /// </summary>
    public ActionQueuesAdminControl()
        : this((ILogger<ActionQueuesAdminControl>)null!, null!, null!, null!, null, null!, null!)
    {
    }

    public ActionQueuesAdminControl(
        ILogger<ActionQueuesAdminControl> logger,
        ISecurityClient securityClient,
        MessageTemplatesStates templatesState,
        ActionQueuesStates actionQueuesStates,
        ActionQueuesClient? actionQueuesClient,
        ShellState shellState,
        IEntityCommands entityCommands)
    {
        _logger = logger;
        _securityClient = securityClient;
        _templatesState = templatesState;
        _actionQueuesStates = actionQueuesStates;
        _actionQueuesClient = actionQueuesClient;
        _shellState = shellState;
        _entityCommands = entityCommands;
        // The control is always bound to the default registered queue. No constructor argument
        // picks a different queue.
        _queueKey = ActionQueueRegistration.DefaultQueueKey;

        InitializeComponent();

        // This is assigned after InitializeComponent, because ActionBar is only wired by
        // SetupActionBar during component initialisation. Moving it earlier would dereference a
        // null field.
        ActionBar.Editor = new ActionEditorAdapter(this);

        // Loading is deferred to the Loaded event, so catalog and picker fetches run only once the
        // control is in the visual tree, not inside the constructor.
        Loaded += OnLoadedAsync;
    }

    // ---- IClosableControl ----
    // Eagerly runs the same queue-lock teardown the Closed handler does plus the
    // server round-trip. Awaited by CloseMeInvoker before tab close so the status-
    // flip broadcast actually delivers; auto-release is synchronous fire-and-forget
    // and would be cancelled by the CloseActiveViewAsync teardown.
    public async Task CloseAsync(CancellationToken cancellationToken)
    {
        Logger.LogDebug("ActionQueuesAdminControl: CloseAsync");
        // ConfigureAwait(false) means code after this await may resume off the UI thread. Any UI
        // work added here would need to be marshalled back to the dispatcher.
        await OnControlClosedAsync().ConfigureAwait(false);
    }

    // ---- Detail editor layout ----
    // Field pickers, flags, sort order, the two list panels and the editor toolbar.

    private static void ApplyStyle(FrameworkElement element, string key)
    {
        // A missing resource dictionary, a missing key, or a value that is not a Style leaves the
        // element's existing style in place. It is a silent no-op, not an error.
        if (Application.Current?.Resources is { } resources
            && resources.TryGetValue(key, out var value)
            && value is Style style)
        {
            element.Style = style;
        }
    }

    private void SetupSubtitleColumnCombo(ComboBox combo)
    {
        SubtitleColumnCombo = combo;
        Grid.SetRow(combo, 1);
        Grid.SetColumn(combo, 1);
        ApplyStyle(combo, FieldComboBoxStyleKey);
        combo.SelectionChanged += OnSubtitleColumnSelectionChanged;
    }

    private void SetupModeCombo(ComboBox combo)
    {
        ModeCombo = combo;
        // ModeCombo takes row 2 with the default column 0, and CapabilityCombo takes row 2, column
        // 1. The two pickers share one row side by side.
        Grid.SetRow(combo, 2);
        ApplyStyle(combo, FieldComboBoxStyleKey);
        combo.SelectionChanged += OnModeSelectionChanged;
    }

    private void SetupCapabilityCombo(ComboBox combo)
    {
        CapabilityCombo = combo;
        Grid.SetRow(combo, 2);
        Grid.SetColumn(combo, 1);
        ApplyStyle(combo, FieldComboBoxStyleKey);
        combo.SelectionChanged += OnCapabilitySelectionChanged;
    }

    private void SetupModeHint(TextBlock hint)
    {
        ModeHint = hint;
        ApplyStyle(hint, SupportingTextStyleKey);
    }

    private void SetupActiveCheck(CheckBox check)
    {
        ActiveCheck = check;
        check.Click += OnActiveCheckClick;
    }

    private void SetupToastCheck(CheckBox check)
    {
        ToastCheck = check;
        check.Click += OnToastCheckClick;
    }

    private void SetupPushCheck(CheckBox check)
    {
        PushCheck = check;
        check.Click += OnPushCheckClick;
        // The tooltip explains why the push flag can be set even though nothing is delivered yet.
        // The flag is persisted like the other delivery flags.
        ToolTipService.SetToolTip(check, PushUnavailableTooltip);
    }

    private void SetupSortBox(NumberBox box)
    {
        SortBox = box;
        box.ValueChanged += OnSortValueChanged;
    }

    private static void SetupSectionHeader(TextBlock header)
    {
        ApplyStyle(header, SectionHeaderTextStyleKey);
    }

    private static void SetupSupportingText(TextBlock text)
    {
        ApplyStyle(text, SupportingTextStyleKey);
    }

    private void SetupAddActionButton(Button button)
    {
        AddActionButton = button;
        Grid.SetColumn(button, 1);
        button.Click += OnAddActionClick;
    }

    private void SetupActionsPanel(StackPanel panel)
    {
        ActionsPanel = panel;
    }

    private void SetupAddUserButton(Button button)
    {
        // These automation IDs are what UI automation uses to find the add buttons, so renaming
        // them breaks those lookups.
        AutomationProperties.SetAutomationId(button, "ActionQueuesAdminAddUserButton");
        Grid.SetColumn(button, 1);
        button.Click += OnAddUserClick;
    }

    private void SetupAddRoleButton(Button button)
    {
        AutomationProperties.SetAutomationId(button, "ActionQueuesAdminAddRoleButton");
        // The add-role button sits in column 2, beside the add-user button in column 1. Both rely
        // on the host grid defining at least three columns.
        Grid.SetColumn(button, 2);
        button.Click += OnAddRoleClick;
    }

    private void SetupSubscriptionsPanel(StackPanel panel)
    {
        SubscriptionsPanel = panel;
    }

    private void SetupActionBar(EditorActionBar bar)
    {
        ActionBar = bar;
        Grid.SetRow(bar, 1);
        // Save, cancel and delete all come from this one toolbar. Edits in both panels stay on the
        // working list until SaveRequested commits them.
        bar.SaveRequested += OnSaveRequested;
        bar.CancelRequested += OnCancelRequested;
        bar.DeleteRequested += OnDeleteRequested;
    }

    private void SetupMasterDetail(DockBlade blade)
    {
        MasterDetail = blade;
    }
}
