/*
 * A WinUI content dialog that lists Legacy reports by group, filters them by text, loads an
 * onboarding preview for the chosen report, and submits an onboard request built from the edited
 * fields. On load it fetches the Legacy catalog and the designer queries, then renders one radio
 * button per report. Checking a radio button loads that report's preview, which fills the code and
 * key boxes, the data-source picker, the targeting checkboxes and the warnings. The primary button
 * builds a LegacyOnboardRequest from the current UI state and closes the dialog only after the
 * server call succeeds. The picker's item positions depend on _createOffered and on the order of
 * _queries, so FillQueryPicker must run before any SelectedIndex is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Reporting;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Reports;

/// <summary>
/// Pick a Legacy report, review the proposed code, key, data source and targeting,
/// and onboard it.
/// </summary>
public sealed partial class LegacyReportOnboardDialog : ContentDialog
{
    /// <summary>
    /// Null when no service provider or client is registered; every load and submit path then
    /// returns early and the dialog stays empty.
    /// </summary>
    private readonly IGaltaroClient? _client;
    /// <summary>
    /// The unfiltered catalog. Render builds filtered copies and never changes this list, so
    /// clearing the filter brings back every report.
    /// </summary>
    private List<LegacyReportGroupDto> _all = new();
    /// <summary>
    /// The most recent radio selection. Preview responses whose report id no longer matches it are
    /// dropped.
    /// </summary>
    private LegacyReportSummary? _selected;
    /// <summary>
    /// Null until a preview loads, and reset to null when a preview fails. Submitting and enabling
    /// the primary button both require it.
    /// </summary>
    private LegacyOnboardPreview? _preview;

    // One checkbox per proposed gate: a tenant row (no company) or a company row
    // keyed by the tenant it belongs to.
    private readonly List<(CheckBox Box, string TenantKey, LegacyCompanyGateProposal? Company)> _gateBoxes = new();

    /// <summary>True when something was onboarded; <see cref="Result"/> then holds the outcome.</summary>
    public LegacyOnboardResult? Result { get; private set; }

    public LegacyReportOnboardDialog()
    {
        InitializeComponent();
        ContentDialogStyleHelper.ApplyCurrentTheme(this);
        // Resolved through the service locator rather than by constructor injection.
        _client = ServiceLocator.ServiceProvider?.GetService<IGaltaroClient>();
        Loaded += OnLoaded;
        // The handler sets args.Cancel, so the dialog closes only when it calls Hide itself.
        PrimaryButtonClick += OnPrimaryButtonClick;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e) => await LoadAsync();

    private async Task LoadAsync()
    {
        var reporting = _client?.GaltaroTenant?.Reporting;
        if (reporting is null) return;

        SetBusy(true);
        try
        {
            // Null results become empty lists, so Render and the index lookups in ShowPreview need
            // no null checks. Both calls share one try block, so if the query fetch fails, the
            // catalog error message is shown.
            _all = await reporting.GetLegacyCatalogAsync() ?? new List<LegacyReportGroupDto>();
            _queries = await reporting.GetDesignerQueriesAsync() ?? new List<Galtaro.Data.Dto.Querying.DataQueryDescriptor>();
            // No preview exists yet, so the picker is filled without the create entry.
            FillQueryPicker(false);
            Render(null);
        }
        catch (Exception ex)
        {
            GroupHost.Children.Clear();
            CountLabel.Text = "Could not load Legacy reports. " + ex.Message;
        }
        finally { SetBusy(false); }
    }

    private void FilterBox_TextChanged(object sender, TextChangedEventArgs e) => Render(FilterBox.Text);

    /// <summary>
    /// Rebuilds every group panel on each call. An empty or whitespace term keeps all reports, and
    /// groups left with no matching reports are dropped. Rebuilding clears the checked radio on
    /// screen, but _selected and _preview keep their values.
    /// </summary>
    private void Render(string? term)
    {
        GroupHost.Children.Clear();

        // Example: with term "inv", a group of three reports where only one name contains
        // "Invoice" is shown with that one report.
        var visible = _all
            .Select(g => new LegacyReportGroupDto
            {
                Name = g.Name,
                Reports = string.IsNullOrWhiteSpace(term)
                    ? g.Reports
                    : g.Reports.Where(r => Matches(r, term)).ToList()
            })
            .Where(g => g.Reports.Count > 0)
            .ToList();

        var shown = visible.Sum(g => g.Reports.Count);
        CountLabel.Text = shown == 0 ? "No Legacy reports left to onboard."
            : $"{shown} report(s) in {visible.Count} group(s) not yet onboarded.";

        foreach (var group in visible)
        {
            var panel = new StackPanel { Spacing = 2 };
            panel.Children.Add(new TextBlock
            {
                Text = group.Name,
                Style = (Style)Application.Current.Resources["GaltaroListSectionHeaderTextStyle"]
            });

            foreach (var report in group.Reports)
            {
                // Every radio shares one GroupName, so a choice in one group panel clears the
                // choice in any other.
                var radio = new RadioButton
                {
                    GroupName = "LegacyReport",
                    Tag = report,
                    Content = BuildLabel(report),
                    Margin = new Thickness(8, 0, 0, 0)
                };
                radio.Checked += OnReportChecked;
                panel.Children.Add(radio);
            }

            GroupHost.Children.Add(panel);
        }
    }

    /// <summary>
    /// Example: name "Aging", key "AGE01", 2 tenants, 0 companies, version 3 gives "Aging   —
    /// AGE01 · 2 tenant(s) · v3". The version is always appended; zero counts and a blank key are
    /// left out.
    /// </summary>
    private static string BuildLabel(LegacyReportSummary r)
    {
        var bits = new List<string>();
        if (!string.IsNullOrWhiteSpace(r.LegacyReportKey)) bits.Add(r.LegacyReportKey);
        if (r.TenantCount > 0) bits.Add($"{r.TenantCount} tenant(s)");
        if (r.CompanyCount > 0) bits.Add($"{r.CompanyCount} company(ies)");
        bits.Add($"v{r.VersionNumber}");
        return r.Name + "   —   " + string.Join(" · ", bits);
    }

    /// <summary>
    /// A case-insensitive substring match on the name or the Legacy key. A null field counts as no
    /// match.
    /// </summary>
    private static bool Matches(LegacyReportSummary r, string term) =>
        (r.Name?.Contains(term, StringComparison.OrdinalIgnoreCase) ?? false)
        || (r.LegacyReportKey?.Contains(term, StringComparison.OrdinalIgnoreCase) ?? false);

    private async void OnReportChecked(object sender, RoutedEventArgs e)
    {
        // Only radios whose Tag holds a report summary are acted on.
        if (sender is not RadioButton { Tag: LegacyReportSummary summary }) return;
        _selected = summary;
        await LoadPreviewAsync(summary.LegacyReportId);
    }

    private async Task LoadPreviewAsync(int legacyReportId)
    {
        var reporting = _client?.GaltaroTenant?.Reporting;
        if (reporting is null) return;

        SetBusy(true);
        // The primary button stays disabled until a fresh preview arrives, so the old preview
        // cannot be submitted for the new selection.
        IsPrimaryButtonEnabled = false;

        try
        {
            var preview = await reporting.GetLegacyPreviewAsync(legacyReportId);
            // A newer selection has superseded this request; its own preview will be shown.
            if (_selected?.LegacyReportId != legacyReportId) return;
            _preview = preview;
            ShowPreview(_preview);
            // Onboarding is allowed only when a preview exists and the report is not already
            // onboarded.
            IsPrimaryButtonEnabled = _preview is not null && !_preview.AlreadyOnboarded;
        }
        catch (Exception ex)
        {
            // A failure for a superseded selection is ignored, just as a stale success is.
            if (_selected?.LegacyReportId != legacyReportId) return;
            // Clearing _preview and the gate boxes makes the submit handler return early until a
            // preview loads successfully.
            _preview = null;
            PreviewPanel.Visibility = Visibility.Visible;
            TargetingLabel.Text = string.Empty;
            TargetingHost.Children.Clear();
            _gateBoxes.Clear();
            WarningList.ItemsSource = new List<string> { "Could not build a preview. " + ex.Message };
        }
        finally { SetBusy(false); }
    }

    private void ShowPreview(LegacyOnboardPreview? p)
    {
        // Collapsing the panel hides the previous report's details.
        if (p is null)
        {
            PreviewPanel.Visibility = Visibility.Collapsed;
            return;
        }

        PreviewPanel.Visibility = Visibility.Visible;
        ReportCodeBox.Text = p.ProposedReportCode;
        ReportKeyBox.Text = p.ProposedReportKey ?? string.Empty;

        var gq = p.GeneratedQuery;
        if (gq is not null)
        {
            QueryKeyBox.Text = gq.ProposedKey;
            QueryNameBox.Text = gq.ProposedDisplayName;
            // Example: a complete query of 12 columns over tables A and B with no parameters reads
            // "All 12 columns and filters translated.  Tables: A; B".
            QuerySummaryLabel.Text =
                (gq.IsComplete
                    ? $"All {gq.TotalColumns} columns and filters translated."
                    : $"Partial: {gq.TranslatedColumns} of {gq.TotalColumns} columns translated — untranslated columns print empty.")
                + "  Tables: " + string.Join("; ", gq.Tables)
                + (gq.Parameters.Count > 0 ? "  Prompts for: " + string.Join(", ", gq.Parameters) + "." : string.Empty);
            QueryNotesList.ItemsSource = gq.Notes.Count > 0 ? gq.Notes : null;
        }

        // Offers the create entry only when a generated query exists. Refilling also resets the
        // selection to index 0 before the proposed position is applied below.
        FillQueryPicker(gq is not null);

        // Land on the proposed existing query; otherwise the generated proposal
        // when it is complete, else the unbound entry.
        var index = string.IsNullOrWhiteSpace(p.ProposedQueryKey)
            ? -1
            : _queries.FindIndex(q => string.Equals(q.Key, p.ProposedQueryKey, StringComparison.OrdinalIgnoreCase));
        // Example: with the create entry offered, QueryOffset is 2, so a match at _queries index 3
        // selects item 5. With no match and a complete generated query, item 1 (create) is
        // selected; otherwise item 0 (unbound).
        QueryPicker.SelectedIndex = index >= 0 ? index + QueryOffset : (gq is not null && gq.IsComplete) ? 1 : 0;
        UpdateQueryMatchLabel();

        // The checkboxes are rebuilt for each preview, and _gateBoxes is cleared at the same time,
        // so the submit handler reads only the current report's gates.
        TargetingHost.Children.Clear();
        _gateBoxes.Clear();

        // With nothing proposed, no checkboxes exist and the request sends empty tenant and
        // company lists.
        if (p.ProposedTenantKeys.Count == 0 && p.ProposedCompanies.Count == 0)
        {
            TargetingLabel.Text = "Targeting: ungated — any tenant may subscribe to it (it is not switched on for anyone automatically).";
        }
        else
        {
            TargetingLabel.Text = "Targeting — untick anything Legacy got wrong:";

            foreach (var key in p.ProposedTenantKeys)
            {
                var box = new CheckBox { Content = "Tenant: " + key, IsChecked = true };
                // A null Company marks a tenant row; the submit handler uses this to split tenant
                // keys from company proposals.
                _gateBoxes.Add((box, key, null));
                TargetingHost.Children.Add(box);
            }
            foreach (var c in p.ProposedCompanies)
            {
                var box = new CheckBox { Content = "Company: " + c.Label, IsChecked = true };
                _gateBoxes.Add((box, c.TenantKey, c));
                TargetingHost.Children.Add(box);
            }
        }

        // Copies the preview's warnings so the notes added below do not change the preview itself.
        var warnings = p.Warnings.ToList();
        if (p.InertLinksIgnored > 0)
            warnings.Add($"{p.InertLinksIgnored} Legacy link row(s) were ignored because they have no SubstituteKey " +
                         "and therefore do nothing in Legacy's own resolver.");
        if (p.AlreadyOnboarded)
            warnings.Add("This Legacy report has already been onboarded.");

        WarningList.ItemsSource = warnings.Count > 0 ? warnings : null;
    }

    private async void OnPrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        args.Cancel = true;                       // we drive the close ourselves

        var reporting = _client?.GaltaroTenant?.Reporting;
        // Returns before the busy state is set, so the primary button keeps its current enabled
        // state.
        if (reporting is null || _selected is null || _preview is null) return;

        SetBusy(true);
        IsPrimaryButtonEnabled = false;

        try
        {
            // Text values are trimmed. A blank report key is sent as null, and QueryKey is null
            // whenever the unbound or create entry is chosen.
            var request = new LegacyOnboardRequest
            {
                ReportCode = ReportCodeBox.Text.Trim(),
                Name = _preview.Name,
                Description = _selected.Description,
                ReportKey = string.IsNullOrWhiteSpace(ReportKeyBox.Text) ? null : ReportKeyBox.Text.Trim(),
                Group = _preview.Group,

                QueryKey = SelectedQueryKey(),
                CreateQuery = IsCreateSelected
                    ? new LegacyCreateQueryRequest
                    {
                        Key = QueryKeyBox.Text.Trim(),
                        DisplayName = QueryNameBox.Text.Trim()
                    }
                    : null,
                // The proposed data shape is only sent when the proposed query is the chosen one.
                DataShape = string.Equals(SelectedQueryKey(), _preview.ProposedQueryKey, StringComparison.OrdinalIgnoreCase)
                    ? _preview.ProposedDataShape
                    : null,

                TenantKeys = _gateBoxes
                    .Where(g => g.Company is null && (g.Box.IsChecked ?? false))
                    .Select(g => g.TenantKey).ToList(),
                Companies = _gateBoxes
                    .Where(g => g.Company is not null && (g.Box.IsChecked ?? false))
                    .Select(g => g.Company!).ToList(),

                IsAutoSubscribe = AutoSubscribeBox.IsChecked ?? false
            };

            // Result is set only on success, so it stays null when the dialog is dismissed any
            // other way.
            Result = await reporting.OnboardLegacyReportAsync(_selected.LegacyReportId, request);
            Hide();
        }
        catch (Exception ex)
        {
            // Keep the dialog open so the message is readable; the admin can fix
            // the key/code above and try again.
            PreviewPanel.Visibility = Visibility.Visible;
            WarningList.ItemsSource = new List<string> { "Onboarding failed. " + ex.Message };
            // Re-enabled so the request can be retried after the fields are edited.
            IsPrimaryButtonEnabled = true;
        }
        finally { SetBusy(false); }
    }

    // ------------------------------------------------------------------ query picker

    private List<Galtaro.Data.Dto.Querying.DataQueryDescriptor> _queries = new();

    private const string NoQueryLabel = "(none — import unbound, bind later in the designer)";
    private const string CreateQueryLabel = "+ Create a new data source from this report's Legacy data command";

    // Index 0 is always the unbound entry; when the import proposed a query a
    // second entry offers to create it. Existing queries follow.
    private bool _createOffered;
    /// <summary>
    /// The number of fixed entries that come before the existing queries in the picker.
    /// </summary>
    private int QueryOffset => _createOffered ? 2 : 1;

    /// <summary>
    /// Clears and refills the picker in _queries order, which SelectedQueryKey and ShowPreview rely
    /// on for their index arithmetic.
    /// </summary>
    private void FillQueryPicker(bool offerCreate)
    {
        _createOffered = offerCreate;
        QueryPicker.Items.Clear();
        QueryPicker.Items.Add(NoQueryLabel);
        if (offerCreate) QueryPicker.Items.Add(CreateQueryLabel);
        foreach (var q in _queries) QueryPicker.Items.Add(q.DisplayName + "  (" + q.Key + ")");
        QueryPicker.SelectedIndex = 0;
    }

    /// <summary>
    /// The create entry exists only when offered, and then it is always at index 1.
    /// </summary>
    private bool IsCreateSelected => _createOffered && QueryPicker.SelectedIndex == 1;

    /// <summary>
    /// Maps a picker index back to a query. Example: with offset 2, index 4 gives _queries[2],
    /// while index 0, index 1 or no selection (-1) gives null.
    /// </summary>
    private string? SelectedQueryKey()
    {
        var i = QueryPicker.SelectedIndex - QueryOffset;
        if (i < 0 || i >= _queries.Count) return null;
        return _queries[i].Key;
    }

    private void QueryPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // The key and name boxes for a new data source are shown only while the create entry is
        // selected.
        CreateQueryPanel.Visibility = IsCreateSelected ? Visibility.Visible : Visibility.Collapsed;
        UpdateQueryMatchLabel();
        UpdatePrimaryEnabled();
    }

    private void UpdateQueryMatchLabel()
    {
        // Before any preview loads there are no proposals to compare against, so the label keeps
        // its text.
        if (_preview is null) return;

        var key = SelectedQueryKey();
        // Four cases, in order: create selected, unbound (with or without a reason a source cannot
        // be generated), the proposed match, or a manual override of the match.
        if (IsCreateSelected)
            QueryMatchLabel.Text = "No existing query matches — a new data source will be created from the Legacy data command and the report bound to it, in one step. Later onboards can reuse it.";
        else if (key is null)
            QueryMatchLabel.Text = string.IsNullOrEmpty(_preview.DataSourceUnavailableReason)
                ? "No data source — the report imports unbound and will not render until it is bound in the designer."
                : "No data source — nothing matches and one cannot be generated: " + _preview.DataSourceUnavailableReason;
        else if (string.Equals(key, _preview.ProposedQueryKey, StringComparison.OrdinalIgnoreCase))
            QueryMatchLabel.Text = "Matched from the Legacy data command: " + _preview.QueryMatchSummary;
        else
            QueryMatchLabel.Text = "Overriding the matched data source — the imported layout binds Legacy's flat table shape, so make sure this query produces it.";
    }

    private void ProposalChanged(object sender, TextChangedEventArgs e) => UpdatePrimaryEnabled();

    /// <summary>
    /// Also requires a report code, and a query key when a new data source is to be created.
    /// </summary>
    private void UpdatePrimaryEnabled() =>
        IsPrimaryButtonEnabled = _preview is not null && !_preview.AlreadyOnboarded
            && !string.IsNullOrWhiteSpace(ReportCodeBox.Text)
            && (!IsCreateSelected || !string.IsNullOrWhiteSpace(QueryKeyBox.Text));

    /// <summary>
    /// Only shows or hides the progress ring; the inputs stay enabled while it spins.
    /// </summary>
    private void SetBusy(bool busy)
    {
        BusyRing.IsActive = busy;
        BusyRing.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
    }
}
