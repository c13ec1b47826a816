using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto.Querying;
using Galtaro.Data.Dto.Reporting;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Reports;

/// <summary>
/// The report designer's metadata facet: XAML designer half + a code-behind half, lazy <c>Loaded</c> load,
/// Save/Cancel action bar (+ a Delete action), and a docking affordance (<see cref="CloseRequested"/>).
///
/// It edits the designer's <see cref="ReportMetadata"/> (query selection, gate choices, descriptions,
/// tags) and the report's <see cref="ReportGateSet"/> through <c>GaltaroClient.GaltaroTenant.Reporting</c>'s
/// designer surface. The "Edit layout" and "Design" buttons raise requests the host handles.
/// </summary>
public sealed partial class ReportEditorControl : UserControl, Services.CustomControl.IClosableControl
{
    /// <summary>
    /// Sentinel for the Report-key combo's "no joint axes" choice — a real <see cref="ReportKeyEnum"/>
    /// name is PascalCase while this is lowercase, so it can't collide with any member name.
    /// </summary>
    private const string NoneReportKey = "(none)";

    // GaltaroClient isn't owned/disposed here — it is a single app-lifetime instance from DI;
    // we neither own nor tear down this shared one.
    private readonly IGaltaroClient? _client;

    // The metadata the editor currently reflects — loaded from the designer backend (so it carries the
    // store's version token), then overlaid with control edits on Save.
    private ReportMetadata? _current;

    // The filter group — held separately from _current since the dedicated filter designer page edits only
    // this field; everything else in the metadata is untouched by it.
    private FilterGroup? _currentFilter;

    // The gate sets last loaded/saved — what Cancel restores.
    private ReportGateSet _currentGates = new ReportGateSet();

    // Signature of the last loaded/saved state; dirty means the current signature differs from it.
    private string _baseline = string.Empty;

    // Suppresses dirty tracking while LoadIntoEditor populates the controls programmatically.
    private bool _loading;

    // True once any editor control's value differs from the last loaded/saved state.
    private bool _dirty;

    // The report to open, set via <see cref="Open"/> before the first Loaded pass; the lazy load below
    // resolves it at that point.
    private string? _reportCode;
    private bool _loadStarted;

    /// <summary>Item source for the tenant chip picker, set through <see cref="Configure"/>.</summary>
    private List<TenantGateOption> _tenantPool = [];

    /// <summary>Item source for the company chip picker, set through <see cref="Configure"/>.</summary>
    private List<CompanyGateOption> _companyPool = [];

    public event EventHandler<string>? EditLayoutRequested;
    public event EventHandler<string>? EditQueryRequested;
    public event EventHandler<ReportMetadata>? Saved;
    public event EventHandler<string>? Deleted;
    public event EventHandler? CloseRequested;

    public ReportEditorControl()
    {
        InitializeComponent();

        // The GaltaroClient is registered as an app-lifetime singleton — resolve it from the service provider.
        _client = ServiceLocator.ServiceProvider.GetService<IGaltaroClient>();

        // The sentinel goes first so it is the top entry, ahead of the enum names.
        ReportKeyCombo.Items.Add(NoneReportKey);
        foreach (var keys in Enum.GetNames<ReportKeyEnum>())
            ReportKeyCombo.Items.Add(keys);

        // Items is replaced before MarkDirty because Signature reads the chip selection from
        // Items. The reverse order would compare the previous selection.
        CapabilitiesChipPicker.SaveAsync = working =>
        {
            CapabilitiesChipPicker.Items = working.ToList();
            MarkDirty();
            return ValueTask.CompletedTask;
        };

        TenantKeysChipPicker.SaveAsync = working =>
        {
            TenantKeysChipPicker.Items = working.ToList();
            MarkDirty();
            return ValueTask.CompletedTask;
        };

        CompaniesChipPicker.SaveAsync = working =>
        {
            CompaniesChipPicker.Items = working.ToList();
            MarkDirty();
            return ValueTask.CompletedTask;
        };

        NameBox.TextChanged += (_, _) => MarkDirty();
        DescriptionBox.TextChanged += (_, _) => MarkDirty();
        AnswersBox.TextChanged += (_, _) => MarkDirty();
        GroupBox.TextChanged += (_, _) => MarkDirty();
        TagsBox.TextChanged += (_, _) => MarkDirty();
        ReportKeyCombo.SelectionChanged += (_, _) => MarkDirty();
        QueryKeyCombo.SelectionChanged += (_, _) =>
        {
            MarkDirty();
            // The Design button needs both an enabled combo and a selected query key. This mirrors
            // the rule in SetEditorEnabled.
            EditQueryButton.IsEnabled = QueryKeyCombo.IsEnabled
                                        && QueryKeyCombo.SelectedValue is string;
        };
        ActiveToggle.Toggled += (_, _) => MarkDirty();
        AutoSubscribeToggle.Toggled += (_, _) => MarkDirty();

        // Everything stays disabled until LoadIntoEditor succeeds. On load failure or a missing
        // report the control remains inert.
        SetEditorEnabled(false);

        // The metadata load is lazy on first Loaded (the control can be instantiated before it is in the tree).
        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Loads once per control. Open must be called before the first Loaded; a later Open alone
        // does not fetch anything.
        if (_loadStarted || _reportCode is null)
            return;
        _loadStarted = true;
        await LoadAsync(_reportCode);
    }

    /// <summary>The report being edited, once loaded.</summary>
    public string? ReportCode => _current?.ReportCode;

    /// <summary>
    /// The host pushes its item sources into the control: the data queries for the query picker and the
    /// tenant/company pools for the gate chip pickers.
    /// </summary>
    public void Configure(IReadOnlyList<DataQueryDescriptor> queries, List<TenantGateOption> tenantPool, List<CompanyGateOption> companyPool)
    {
        // The combo selects by DataQueryDescriptor Key (SelectedValuePath). A QueryKey not in this
        // list leaves no selection, and Save then writes null for it.
        QueryKeyCombo.ItemsSource = queries;
        // Call Configure before the report loads. The chip lists are built from these pools in
        // LoadIntoEditor.
        _tenantPool = tenantPool;
        _companyPool = companyPool;
    }

    /// <summary>
    /// Sets the report to edit — no metadata round-trip here; the Loaded-hooked lazy load fetches it.
    /// </summary>
    public void Open(string reportCode)
    {
        _reportCode = reportCode;
    }

    /// <summary>Loads the designer metadata + gates for the given code, driving the load spinner.</summary>
    private async Task LoadAsync(string reportCode)
    {
        var reporting = _client?.GaltaroTenant?.Reporting;
        if (reporting is null)
            return;

        ShowEditorSpinner(true);
        try
        {
            var meta = await reporting.GetDesignerReportAsync(reportCode);
            // A missing report leaves the editor disabled with no status text. Gates are only
            // fetched once the metadata exists.
            if (meta is null)
                return;
            var gates = await reporting.GetDesignerGatesAsync(reportCode);
            LoadIntoEditor(meta, gates);
        }
        catch (Exception)
        {
            // Best-effort tolerance — a transient failure leaves the editor at its disabled default.
        }
        finally
        {
            // Runs whether the load succeeded, returned early or threw.
            ShowEditorSpinner(false);
        }
    }

    /// <summary>Applies the chosen filter from the filter-group editor page — marks the editor dirty so
    /// Save persists it through the same metadata write as everything else.</summary>
    public void SetFilter(FilterGroup filter)
    {
        _currentFilter = filter;
        // The new filter is only held in memory until Save writes it with the rest of the
        // metadata.
        StatusLabel.Text = "Filter updated — Save to persist.";
        MarkDirty();
    }

    private void ShowEditorSpinner(bool show)
    {
        EditorSpinner.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
    }

    // ---- Load path -------------------------------------------------------------------------------

    /// <summary>Populates the metadata facet and the gate sets from the loaded pair, then baselines the
    /// dirty comparison against these values.</summary>
    private void LoadIntoEditor(ReportMetadata meta, ReportGateSet gates)
    {
        _current = meta;
        _currentFilter = meta.Filter;
        _currentGates = gates;

        // This must be set before any control is assigned. Each assignment raises
        // TextChanged/SelectionChanged/Toggled, and MarkDirty would otherwise compare half-loaded
        // values against the old baseline.
        _loading = true;
        NameBox.Text = meta.Name;
        DescriptionBox.Text = meta.Description ?? string.Empty;
        AnswersBox.Text = meta.Answers ?? string.Empty;
        GroupBox.Text = meta.Group ?? string.Empty;
        // A stored key that isn't a ReportKeyEnum name shows as the "(none)" entry. Saving without
        // touching the combo then writes null for it.
        ReportKeyCombo.SelectedItem = !string.IsNullOrWhiteSpace(meta.ReportKey)
                                      && ReportKeyCombo.Items.Contains(meta.ReportKey)
            ? meta.ReportKey
            : NoneReportKey;
        // Joined with ", " and split back by SplitCsv with trimming, so an untouched box gives the
        // same tag list and signature.
        TagsBox.Text = string.Join(", ", meta.Tags);
        QueryKeyCombo.SelectedValue = meta.QueryKey;
        ActiveToggle.IsOn = meta.IsActive;
        AutoSubscribeToggle.IsOn = meta.IsAutoSubscribe;

        var selectedCaps = gates.Capabilities.Select(c => c.CapabilityId).ToHashSet();
        CapabilitiesChipPicker.Items = Enum.GetValues<CapabilityEnum>()
            .Select(c => new ChipItem { ChipId = (int)c, Name = c.ToString(), IsSelected = selectedCaps.Contains((int)c) })
            .ToList();

        var selectedTenants = gates.Tenants.Select(t => t.TenantKey).ToHashSet(StringComparer.OrdinalIgnoreCase);
        TenantKeysChipPicker.Items = _tenantPool
            .Select((t, i) => new ChipItem { ChipId = i, Name = t.Name, IsSelected = selectedTenants.Contains(t.TenantKey) })
            .ToList();

        // Company gates are matched on a lowercased tenant key plus company id, so a stored "Acme"
        // gate still selects an "acme" pool entry. Tuples compare ordinally, which is why the key
        // is lowercased on both sides.
        var selectedCompanies = gates.Companies.Select(c => (c.TenantKey.ToLowerInvariant(), c.CompanyId)).ToHashSet();
        CompaniesChipPicker.Items = _companyPool
            .Select((c, i) => new ChipItem { ChipId = i, Name = c.Label, IsSelected = selectedCompanies.Contains((c.TenantKey.ToLowerInvariant(), c.CompanyId)) })
            .ToList();

        StatusLabel.Text = $"v{meta.Version}" + (meta.ModifiedUtc is { } m ? $" · last saved {m.LocalDateTime:g}" : string.Empty) + (string.IsNullOrWhiteSpace(meta.ModifiedBy) ? string.Empty : $" by {meta.ModifiedBy}");
        ActionBar.DeleteConfirmMessage = $"Delete \"{meta.Name}\" ({meta.ReportCode})? This removes its metadata and layout from the store.";
        _loading = false;

        // The baseline is taken only after every control and chip list holds the loaded values.
        // That way the signature of an untouched editor equals _baseline.
        _dirty = false;
        _baseline = Signature();
        SetEditorEnabled(true);
    }

    // ---- Save path -------------------------------------------------------------------------------

    private ReportMetadata BuildMetadataFromEditor()
    {
        // The with-expression keeps every field the editor doesn't show, such as ReportCode,
        // Version, RenderEngine and modified stamps. The store therefore receives the version
        // token it handed out.
        var existing = _current ?? new ReportMetadata();
        var reportKey = ReportKeyCombo.SelectedItem as string;
        if (reportKey == NoneReportKey)
            reportKey = null;

        return existing with
        {
            Name = NameBox.Text?.Trim() ?? string.Empty,
            Description = NullIfBlank(DescriptionBox.Text),
            Answers = NullIfBlank(AnswersBox.Text),
            Group = NullIfBlank(GroupBox.Text),
            ReportKey = reportKey,
            Tags = SplitCsv(TagsBox.Text),
            QueryKey = QueryKeyCombo.SelectedValue as string,
            IsActive = ActiveToggle.IsOn,
            IsAutoSubscribe = AutoSubscribeToggle.IsOn,
            Filter = _currentFilter,
        };
    }

    private ReportGateSet BuildGateSetFromEditor()
    {
        var capabilities = (CapabilitiesChipPicker.Items ?? Array.Empty<ChipItem>())
            .Where(c => c.IsSelected)
            .Select(c => new CapabilityGate { CapabilityId = c.ChipId })
            .ToList();

        // The bounds check drops chips whose index no longer fits, for example after Configure
        // swaps in a shorter pool. Without it, indexing _tenantPool would throw.
        var tenants = (TenantKeysChipPicker.Items ?? Array.Empty<ChipItem>())
            .Where(c => c.IsSelected && c.ChipId >= 0 && c.ChipId < _tenantPool.Count)
            .Select(c => new TenantGate { TenantKey = _tenantPool[c.ChipId].TenantKey })
            .ToList();

        // Same index-to-pool mapping as tenants. Each selected chip yields both the tenant key and
        // the company id from _companyPool.
        var companies = (CompaniesChipPicker.Items ?? Array.Empty<ChipItem>())
            .Where(c => c.IsSelected && c.ChipId >= 0 && c.ChipId < _companyPool.Count)
            .Select(c => new CompanyGate
            {
                TenantKey = _companyPool[c.ChipId].TenantKey,
                CompanyId = _companyPool[c.ChipId].CompanyId
            })
            .ToList();

        return new ReportGateSet { Capabilities = capabilities, Tenants = tenants, Companies = companies };
    }

    private async void Save_Click(object sender, EventArgs e)
    {
        if (_current is null)
            return;
        var reporting = _client?.GaltaroTenant?.Reporting;
        if (reporting is null)
            return;

        // The code comes from the loaded metadata, not from _reportCode.
        var code = _current.ReportCode;
        var meta = BuildMetadataFromEditor();
        SetEditorEnabled(false);
        StatusLabel.Text = "Saving…";
        try
        {
            // Metadata is written before gates, in two separate calls. If the gate write throws,
            // the catch re-enables the editor with its edits intact, while the metadata write has
            // already been applied.
            var saved = await reporting.SaveDesignerMetadataAsync(code, meta);
            var gates = await reporting.SaveDesignerGatesAsync(code, BuildGateSetFromEditor());

            // Re-render from the store — picks up the saved version token and modified stamps.
            LoadIntoEditor(saved, gates);
            // Raised only after the editor shows the stored result, so handlers see the saved
            // version.
            Saved?.Invoke(this, saved);
        }
        catch (Exception ex)
        {
            StatusLabel.Text = "Save failed: " + ex.Message;
            SetEditorEnabled(true);
        }
    }

    private async void Delete_Click(object sender, EventArgs e)
    {
        if (_current is null)
            return;
        var code = _current.ReportCode;
        var reporting = _client?.GaltaroTenant?.Reporting;
        if (reporting is null)
            return;
        try
        {
            await reporting.DeleteDesignerReportAsync(code);
            // Deleted is raised before CloseRequested, so the host can drop the report from its
            // lists before closing this tab.
            Deleted?.Invoke(this, code);
            CloseRequested?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            StatusLabel.Text = "Delete failed: " + ex.Message;
        }
    }

    private void EditLayout_Click(object sender, RoutedEventArgs e)
    {
        // A CrossTab report's layout is set in its seed, not in the layout designer.
        if (_current is null || _current.RenderEngine == ReportRenderEngine.CrossTab)
            return;
        EditLayoutRequested?.Invoke(this, _current.ReportCode);
    }

    private void EditQuery_Click(object sender, RoutedEventArgs e)
    {
        // An empty or null query key raises nothing.
        if (QueryKeyCombo.SelectedValue is string qk && qk.Length > 0)
            EditQueryRequested?.Invoke(this, qk);
    }

    private void Cancel_Click(object sender, EventArgs e)
    {
        // Stay open; reload the last saved metadata/gates, discarding in-control edits.
        if (_current is not null)
            LoadIntoEditor(_current, _currentGates);
    }

    // ---- Helpers ---------------------------------------------------------------------------------

    private void SetEditorEnabled(bool enabled)
    {
        NameBox.IsEnabled = enabled;
        DescriptionBox.IsEnabled = enabled;
        AnswersBox.IsEnabled = enabled;
        GroupBox.IsEnabled = enabled;
        ReportKeyCombo.IsEnabled = enabled;
        TagsBox.IsEnabled = enabled;
        QueryKeyCombo.IsEnabled = enabled;
        ActiveToggle.IsEnabled = enabled;
        AutoSubscribeToggle.IsEnabled = enabled;
        CapabilitiesChipPicker.IsEnabled = enabled;
        TenantKeysChipPicker.IsEnabled = enabled;
        CompaniesChipPicker.IsEnabled = enabled;
        EditQueryButton.IsEnabled = enabled
                                    && QueryKeyCombo.SelectedValue is string;

        // While disabled, Save/Cancel and Delete are forced off regardless of _dirty. Re-enabling
        // recomputes them from the current state.
        if (!enabled)
        {
            EditLayoutButton.IsEnabled = false;
            ActionBar.IsDirty = false;
            ActionBar.IsDeleteEnabled = false;
        }
        else
        {
            UpdateActionButtons();
        }
    }

    private void UpdateActionButtons()
    {
        var editorActive = _current is not null;
        // False when nothing is loaded, so the tooltip is cleared.
        var isCrossTab = _current?.RenderEngine == ReportRenderEngine.CrossTab;

        // Edit Layout is structurally inapplicable to a CrossTab report (its layout lives in the seed) —
        // disabled with an explanation rather than hidden.
        EditLayoutButton.IsEnabled = editorActive && !isCrossTab;
        ToolTipService.SetToolTip(EditLayoutButton, isCrossTab
            ? "A cross-tab's layout is set in its seed (metadata.json's pivot block), not in the designer."
            : null);
        ActionBar.IsDeleteEnabled = editorActive;
        // Save/Cancel become available only for a loaded report whose signature differs from the
        // baseline.
        ActionBar.IsDirty = editorActive && _dirty;
    }

    private void MarkDirty()
    {
        // Edits before a report is loaded, or during a programmatic load, never count as changes.
        if (_loading || _current is null)
            return;
        // Dirty is recomputed rather than latched, so editing a field back to its saved value
        // clears it.
        _dirty = Signature() != _baseline;
        UpdateActionButtons();
    }

    /// <summary>
    /// Canonical form of the full editor state (metadata facet + both gate sets) — baselined at each
    /// load/save and compared to clear dirty when a field is edited back to its saved value.
    /// </summary>
    private string Signature()
    {
        var meta = BuildMetadataFromEditor();
        var gates = BuildGateSetFromEditor();

        const char fieldSeparator = '|';
        return string.Join(fieldSeparator,
            meta.Name,
            meta.Description,
            meta.Answers,
            meta.Group,
            meta.ReportKey,
            string.Join(',', meta.Tags),
            meta.QueryKey,
            meta.IsActive,
            meta.IsAutoSubscribe,
            meta.Filter is null ? "~" : RuntimeHelpers.GetHashCode(meta.Filter).ToString(),
            string.Join(',', gates.Capabilities.Select(c => c.CapabilityId).Order()),
            string.Join(',', gates.Tenants.Select(t => t.TenantKey).Order(StringComparer.OrdinalIgnoreCase)),
            string.Join(',', gates.Companies.Select(c => $"{c.TenantKey}:{c.CompanyId}").Order(StringComparer.OrdinalIgnoreCase))
        );
    }

    /// <summary>
    /// Whitespace-only text becomes null, and other text is trimmed. A description of "  x " is
    /// saved as "x".
    /// </summary>
    private static string? NullIfBlank(string? s) => string.IsNullOrWhiteSpace(s) ? null : s.Trim();

    /// <summary>Splits a comma-separated tag box into a trimmed, non-empty list.</summary>
    private static List<string> SplitCsv(string? s) =>
        string.IsNullOrWhiteSpace(s)
            ? []
            : [.. s.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)];
}
