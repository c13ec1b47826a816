/*
 * Backs the tenant details screen, whose element fields are filled by the code-built view. On
 * first load the control takes its view model and services from the service locator, subscribes to
 * job progress and current-entity changes, then binds the capability list and loads the sandbox
 * status. Selecting a capability records it in _selectedCapability and starts loading its editor.
 * That editor is a descriptor-driven form, a guided editor for order actions or webhook intake, or
 * raw payload text. Every edit recomputes CurrentPayload and compares it with _payloadBaseline to
 * set the action bar's dirty flag, and while _activeSandboxJobId is set, sandbox status refreshes
 * leave the status line and buttons alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Galtaro.Data.Dto.Capabilities;
using Galtaro.Data.Dto.Sandbox;
using Galtaro.Data.Dto.TenantAdmin;
using Galtaro.Data.Dto.Tenants.Enums;
using EditorActionBar = Galtaro.Components.Primitives.EditorActionBar;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Presentation.Maintenance.Security.Users;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Services.Jobs;

namespace TenantAdmin.Presentation.TenantInfo;

// The element fields the code-built view (TenantInfoControl.View.cs) assigns, the constructor and loading, the tab
// and capability-list handlers, the descriptor-driven capability editor, the capability chips and the sandbox status
// line.
public sealed partial class TenantInfoControl
{
    private Pivot TabsPivot = null!;
    private PivotItem UsersTab = null!;
    private Button CloseButton = null!;
    private Grid UsersPane = null!;
    private Button AddUserButton = null!;
    private UsersControl EmbeddedUsersControl = null!;
    private Grid CapabilitiesPane = null!;
    private ChipPickerControl CapabilitiesChipPicker = null!;
    private ListView CapabilityList = null!;
    private TextBlock CapabilityHeader = null!;
    private StackPanel DescriptorEditorHost = null!;
    private TextBox PayloadEditor = null!;
    private TextBlock PayloadError = null!;
    private EditorActionBar CapabilityActionBar = null!;
    private DockBlade CapabilitiesMasterDetail = null!;
    private Grid TenantPane = null!;
    private ProgressRing TenantInfoLoadingRing = null!;
    private Button TakeOfflineButton = null!;
    private Button BringOnlineButton = null!;
    private Button CopyToLocalButton = null!;
    private TextBlock SandboxStatusText = null!;
    private ProgressRing SandboxBusyRing = null!;
    private ComboBox SandboxTtlCombo = null!;
    private Button SandboxProvisionButton = null!;
    private Button SandboxExtendButton = null!;
    private Button SandboxDeleteButton = null!;

    private ICurrentEntityService _currentEntity = null!;
    /// <summary>
    /// May stay null, because it comes from GetService rather than GetRequiredService.
    /// </summary>
    private ISandboxProgressService? _sandboxProgress;
    /// <summary>
    /// Set while a sandbox job runs; ApplySandboxStatus returns early whenever it is non-null.
    /// </summary>
    private Guid? _activeSandboxJobId;
    private bool _activeSandboxJobIsDelete;

    /// <summary>The capability whose payload the editor shows (null when none is selected).</summary>
    private TenantCapabilityInfoDto? _selectedCapability;
    /// <summary>
    /// When this descriptor has a provider, CurrentPayload builds JSON from the fields; otherwise
    /// the payload is the raw text.
    /// </summary>
    private CapabilityEditorDescriptorDto? _editorDescriptor;
    /// <summary>
    /// Chooses whose fields BuildVariantFields shows; null falls back to the first variant.
    /// </summary>
    private string? _currentVariantKey;
    private StackPanel? _variantFieldsHost;
    /// <summary>
    /// Pairs each shown field with its input control; cleared and refilled on every
    /// BuildVariantFields call.
    /// </summary>
    private readonly List<(CapabilityFieldDescriptorDto Field, FrameworkElement Control)> _fieldControls = new();
    /// <summary>The payload as loaded; the editor is dirty while the current payload differs from it.</summary>
    private string _payloadBaseline = string.Empty;

    public event EventHandler? CloseRequested;

    public TenantInfoControl()
    {
        // Must run first: the next line uses EmbeddedUsersControl, which is null until the view is
        // built.
        InitializeComponent();
        // The Users tab lists the tenant's users through the tenant-admin users model, which the embedded
        // Users screen takes from its data context (set here, before that screen loads).
        EmbeddedUsersControl.DataContext = ServiceLocator.GetService<TenantAdmin.Presentation.Users.TenantAdminUsersViewModel>();
        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // A TenantInfoViewModel already in DataContext means setup ran on an earlier Loaded, so
        // returning here keeps the event subscriptions below from being added a second time.
        if (DataContext is TenantInfoViewModel)
        {
            return;
        }

        var vm = ServiceLocator.GetRequiredService<TenantInfoViewModel>();
        DataContext = vm;
        _currentEntity = ServiceLocator.GetRequiredService<ICurrentEntityService>();
        _sandboxProgress = ServiceLocator.GetService<ISandboxProgressService>();
        if (ServiceLocator.GetService<IJobProgressService>() is { } jobs)
        {
            jobs.ProgressReceived += OnJobProgressReceived;
        }
        // Copy to Local needs the local copy service of this installation.
        CopyToLocalButton.Visibility = ServiceLocator.GetService<ICopyToLocalService>() is null ? Visibility.Collapsed : Visibility.Visible;
        // The service may raise this off the UI thread.
        _currentEntity.CurrentEntityChanged += (_, _) => DispatcherQueue.TryEnqueue(async () =>
        {
            // A change of entity empties the detail pane before the capability list and sandbox
            // status are loaded again for the new entity.
            ClearDetail();
            await RebindCapabilitiesAsync(vm);
            await LoadSandboxStatusAsync(vm);
        });

        // The first bind happens here, capabilities before sandbox status; later ones come from
        // the entity-changed handler above.
        await RebindCapabilitiesAsync(vm);
        await LoadSandboxStatusAsync(vm);
    }

    private void TabsPivot_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Tabs: 0 Tenant, 1 Capabilities, 2 Users. The panes share one cell; only the selected one is shown.
        var index = TabsPivot.SelectedIndex;
        // index <= 0 also covers -1 (no selection), so the Tenant pane is shown by default.
        ShowPane(TenantPane, index <= 0);
        ShowPane(CapabilitiesPane, index == 1);
        ShowPane(UsersPane, index == 2);

        static void ShowPane(Grid pane, bool shown)
        {
            // A hidden pane stays in the layout at zero opacity, and with hit testing off it takes
            // no pointer input.
            pane.Opacity = shown ? 1 : 0;
            pane.IsHitTestVisible = shown;
        }
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e) => CloseRequested?.Invoke(this, EventArgs.Empty);

    private void CapabilityList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // A cleared selection, or an item that is not a capability, empties the detail pane.
        if (CapabilityList.SelectedItem is not TenantCapabilityInfoDto capability)
        {
            ClearDetail();
            return;
        }

        _selectedCapability = capability;
        CapabilityHeader.Text = capability.CapabilityEnum.ToString();
        CapabilitiesMasterDetail.ShowDetail(true);
        // Not awaited, so the selection handler returns at once while the editor loads.
        _ = LoadCapabilityEditorAsync(capability.CapabilityEnum);
    }

    private void PayloadEditor_TextChanged(object sender, TextChangedEventArgs e) => MarkPayloadDirty();

    /// <summary>Hooked to the editor's text boxes, password boxes and combo boxes (HookFieldControl).</summary>
    private void OnPayloadFieldChanged(object sender, object e) => MarkPayloadDirty();

    /// <summary>
    /// Comparing the whole payload with the baseline means that editing a field and then restoring
    /// its old value sets IsDirty back to false.
    /// </summary>
    private void MarkPayloadDirty() => CapabilityActionBar.IsDirty = CurrentPayload() != _payloadBaseline;

    /// <summary>The payload the editor would save: built from the fields, or the raw text.</summary>
    private string CurrentPayload() => _editorDescriptor?.HasProvider == true ? BuildPayloadJson() : PayloadEditor.Text;

    /// <summary>
    /// A descriptor with a provider gets a form: the variant picker (when the capability has variants) and the
    /// selected variant's fields. Without one, the payload is edited as raw text.
    /// </summary>
    private void BuildDescriptorEditor(CapabilityEditorDescriptorDto? descriptor)
    {
        if (descriptor is null || !descriptor.HasProvider)
        {
            // Falls back from the descriptor's raw payload to the selected capability's stored
            // payload, then to empty.
            PayloadEditor.Text = descriptor?.RawPayload ?? _selectedCapability?.Payload ?? string.Empty;
            if (_selectedCapability?.CapabilityEnum == CapabilityEnum.OrderActions)
            {
                // The order-actions payload has its guided editor; it writes back through the payload text the save reads.
                var orderActions = new OrderActionsCapabilityEditor();
                // The guided editor starts from the same text, and each of its changes replaces
                // PayloadEditor.Text.
                orderActions.Load(PayloadEditor.Text);
                orderActions.PayloadChanged += (_, _) => PayloadEditor.Text = orderActions.GetPayloadJson();
                DescriptorEditorHost.Children.Add(orderActions);
                DescriptorEditorHost.Visibility = Visibility.Visible;
                return;
            }

            if (_selectedCapability?.CapabilityEnum == CapabilityEnum.WebhookIntake)
            {
                // So has the webhook-intake payload, with the descriptor's lookups for its pickers.
                var webhookIntake = new WebhookIntakeCapabilityEditor();
                // descriptor can be null on this path, so an empty lookup set is passed instead.
                webhookIntake.Load(PayloadEditor.Text, descriptor?.Lookups ?? new());
                webhookIntake.PayloadChanged += (_, _) => PayloadEditor.Text = webhookIntake.GetPayloadJson();
                DescriptorEditorHost.Children.Add(webhookIntake);
                DescriptorEditorHost.Visibility = Visibility.Visible;
                return;
            }

            // Only the plain raw-text case makes PayloadEditor visible; the two guided branches
            // above leave its visibility unchanged.
            PayloadEditor.Visibility = Visibility.Visible;
            return;
        }

        DescriptorEditorHost.Visibility = Visibility.Visible;
        if (!string.IsNullOrEmpty(descriptor.ManagedInAppNote))
        {
            DescriptorEditorHost.Children.Add(new TextBlock { Text = descriptor.ManagedInAppNote, TextWrapping = TextWrapping.Wrap });
        }

        // The descriptor's selected variant wins, else the first variant; with no variants the key
        // is null.
        _currentVariantKey = descriptor.SelectedVariantKey ?? descriptor.Variants.FirstOrDefault()?.Key;
        // The picker appears only with two or more variants and a discriminator key; a single
        // variant shows its fields with no picker.
        if (descriptor.Variants.Count > 1 && !string.IsNullOrEmpty(descriptor.DiscriminatorKey))
        {
            var picker = new ComboBox
            {
                Header = descriptor.DiscriminatorLabel ?? descriptor.DiscriminatorKey,
                ItemsSource = descriptor.Variants,
                DisplayMemberPath = nameof(CapabilityVariantDto.Label),
                SelectedItem = descriptor.Variants.FirstOrDefault(v => v.Key == _currentVariantKey),
                HorizontalAlignment = HorizontalAlignment.Stretch,
            };
            picker.SelectionChanged += (_, _) =>
            {
                // A cleared picker gives a null key, and BuildVariantFields then falls back to the
                // first variant; the dirty check follows because the built payload changes with
                // the variant.
                _currentVariantKey = (picker.SelectedItem as CapabilityVariantDto)?.Key;
                BuildVariantFields(descriptor);
                MarkPayloadDirty();
            };
            DescriptorEditorHost.Children.Add(picker);
        }

        // A new host on every build, so BuildVariantFields always writes into the panel of the
        // current descriptor.
        _variantFieldsHost = new StackPanel { Spacing = 12 };
        DescriptorEditorHost.Children.Add(_variantFieldsHost);
        BuildVariantFields(descriptor);
    }

    private void BuildVariantFields(CapabilityEditorDescriptorDto descriptor)
    {
        // Both the pairs and the panel are emptied, so after a variant switch nothing of the
        // previous variant remains.
        _fieldControls.Clear();
        _variantFieldsHost?.Children.Clear();
        var variant = descriptor.Variants.FirstOrDefault(v => v.Key == _currentVariantKey) ?? descriptor.Variants.FirstOrDefault();
        foreach (var field in variant?.Fields ?? [])
        {
            var label = string.IsNullOrEmpty(field.Label) ? field.Key : field.Label;
            // Options come from the field itself, else from the descriptor's lookups under the
            // field key, else there are none.
            var options = field.Options.Count > 0
                ? field.Options
                : descriptor.Lookups.TryGetValue(field.Key, out var lookup) ? lookup : new List<CapabilityFieldOptionDto>();
            if (field.Type == CapabilityFieldType.Bool && options.Count == 0)
            {
                // A Bool without options gets Yes/No items with ids "true" and "false", so a
                // current value of "true" selects Yes.
                options = [new() { Id = "true", Name = "Yes" }, new() { Id = "false", Name = "No" }];
            }
            FrameworkElement control;
            FrameworkElement shown;
            switch (field.Type)
            {
                case CapabilityFieldType.Password:
                    // The shown element is the wrapper from BuildSecretBox, but the inner box is
                    // the one hooked and recorded in _fieldControls.
                    shown = BuildSecretBox(field.CurrentValue, out var box);
                    control = box;
                    break;
                case CapabilityFieldType.MultiSelect:
                    // The resolved options are written back onto the field, because
                    // BuildMultiSelect receives only the field.
                    field.Options = options;
                    control = shown = BuildMultiSelect(field);
                    break;
                case CapabilityFieldType.Dropdown:
                case CapabilityFieldType.Bool:
                    // The current value is matched by option Id; a value with no matching option
                    // leaves the combo with no selection.
                    var combo = new ComboBox
                    {
                        ItemsSource = options,
                        DisplayMemberPath = nameof(CapabilityFieldOptionDto.Name),
                        SelectedItem = options.FirstOrDefault(o => o.Id == field.CurrentValue),
                        HorizontalAlignment = HorizontalAlignment.Stretch,
                    };
                    control = shown = combo;
                    break;
                default:
                    // Every other type, ReadOnly included, becomes a text box; ReadOnly only sets
                    // IsReadOnly.
                    control = shown = new TextBox
                    {
                        Text = field.CurrentValue ?? string.Empty,
                        IsReadOnly = field.Type == CapabilityFieldType.ReadOnly,
                        HorizontalAlignment = HorizontalAlignment.Stretch,
                    };
                    break;
            }

            HookFieldControl(control);
            _fieldControls.Add((field, control));
            var row = new StackPanel { Spacing = 4 };
            // Required fields get " *" after the label, e.g. "Port" becomes "Port *".
            row.Children.Add(new TextBlock { Text = field.Required ? label + " *" : label });
            row.Children.Add(shown);
            _variantFieldsHost?.Children.Add(row);
        }
    }

    /// <summary>
    /// The chips offer every capability the tenant may have (Support only for the support tenant), selected
    /// where enabled; the list holds the enabled ones, keeping the selected capability selected.
    /// </summary>
    private void RebindCapabilities(TenantInfoDto? info)
    {
        // Inputs for the chip and list filters: whether this is the support tenant, the enabled
        // capabilities, and the capability selected before the rebind.
        var scope = new CapabilityFilterScope
        {
            isSupportTenant = info?.IsSupportTenant == true,
            assignedSet = (info?.Capabilities ?? []).Select(c => c.CapabilityEnum).ToHashSet(),
            prev = _selectedCapability?.CapabilityEnum,
        };
        // One chip for each CapabilityEnum value that the scope allows; the picker's save goes
        // through ExecuteApplyCapabilitiesAsync.
        CapabilitiesChipPicker.Items = Enum.GetValues<CapabilityEnum>().Where(scope.IsAvailable).Select(scope.ToChip).ToList();
        CapabilitiesChipPicker.SaveAsync = ExecuteApplyCapabilitiesAsync;

        // Sorted by enum name rather than numeric value, so the list reads alphabetically.
        var enabled = (info?.Capabilities ?? []).OrderBy(c => c.CapabilityEnum.ToString()).ToList();
        CapabilityList.ItemsSource = enabled;
        // If the previously selected capability is still enabled it is selected again; otherwise
        // the detail is cleared rather than left showing a capability that is no longer listed.
        if (enabled.FirstOrDefault(scope.IsPrevious) is { } again)
        {
            CapabilityList.SelectedItem = again;
        }
        else
        {
            ClearDetail();
        }
    }

    private void ApplySandboxStatus(SandboxStatusDto? status)
    {
        // While a sandbox job runs, its progress owns the status line and the buttons.
        if (_activeSandboxJobId is not null)
        {
            return;
        }

        // A null status counts as no sandbox.
        var exists = status?.Exists == true;
        SandboxBusyRing.IsActive = false;
        // The expiry is taken as UTC and shown in local time after the status; without an expiry
        // only the status is shown.
        SandboxStatusText.Text = !exists
            ? "No sandbox"
            : status!.ExpiresAtUtc is { } expires
                ? $"{status.Status} · expires {DateTime.SpecifyKind(expires, DateTimeKind.Utc).ToLocalTime():g}"
                : status.Status.ToString();
        // Provisioning stays enabled either way; extend and delete need an existing sandbox.
        SandboxProvisionButton.Content = exists ? "Refresh Sandbox" : "Create Sandbox";
        SandboxProvisionButton.IsEnabled = true;
        SandboxExtendButton.IsEnabled = exists;
        SandboxDeleteButton.IsEnabled = exists;
    }

    /// <summary>An onboarding candidate in the picker: name over the tenant name it already has.</summary>
    private UIElement BuildCandidatePickerItem()
    {
        var panel = new StackPanel { Padding = new Thickness(8, 6, 8, 6), Spacing = 2 };
        var name = new TextBlock();
        // The bindings have only a path, so they read the OnboardCandidateRow set as the element's
        // data context.
        name.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath(nameof(OnboardCandidateRow.DisplayName)) });
        var tenant = new TextBlock { Opacity = 0.7 };
        tenant.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath(nameof(OnboardCandidateRow.TenantFileAsDisplay)) });
        panel.Children.Add(name);
        panel.Children.Add(tenant);
        return panel;
    }

    private sealed partial class CapabilityFilterScope
    {
        /// <summary>
        /// Filled once per RebindCapabilities call; prev is compared against the enabled list to
        /// restore the selection.
        /// </summary>
        public bool isSupportTenant;
        public HashSet<CapabilityEnum> assignedSet = new();
        public CapabilityEnum? prev;
    }
}
