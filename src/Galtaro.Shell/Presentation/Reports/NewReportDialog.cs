using System.Text.RegularExpressions;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Querying;
using Galtaro.Data.Dto.Reporting;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Reports;

/// <summary>
/// Creates a report from a code, name, group, and one of the tenant's data sources for the designer.
/// </summary>
public sealed partial class NewReportDialog : ContentDialog
{
    private readonly IGaltaroClient? _client;
    private List<DataQueryDescriptor> _queries = [];
    private bool _codeEdited;
    private bool _settingCode;
    private string _derivedCode = string.Empty;

    /// <summary>The report created by the dialog, otherwise <see langword="null" />.</summary>
    public ReportMetadata? Created { get; private set; }

    public NewReportDialog()
    {
        this.InitializeComponent();
        // A single-line name/group/code box submits on Enter (the dialog's primary action), while the multi-line
        // description keeps Enter for line breaks.
        DialogEnterKey.KeepInTextBox(DescriptionBox);
        ContentDialogStyleHelper.ApplyCurrentTheme(this);

        // Stays null when no service provider or client is registered; the handlers then do
        // nothing instead of throwing.
        _client = ServiceLocator.ServiceProvider?.GetService<IGaltaroClient>();
        Loaded += OnLoaded;
        PrimaryButtonClick += OnPrimaryButtonClick;
    }

    /// <summary>Lowercases a string and reduces every run of separator-like characters to a single underscore.</summary>
    internal static string Slug(string? s) => Regex.Replace((s ?? string.Empty).Trim().ToLowerInvariant(), "[^a-z0-9]+", "_").Trim('_');

    /// <summary>
    /// Exceptions are caught here because an async void handler would otherwise let them escape
    /// with nothing to observe them.
    /// </summary>
    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        try
        {
            // With no client or tenant an empty list is used, so the picker stays empty and Create
            // stays disabled.
            var queries = await (_client?.GaltaroTenant?.Reporting.GetDesignerQueriesAsync() ?? Task.FromResult(new List<DataQueryDescriptor>()));
            // The picker rows are added in this same order, so a picker index is also an index
            // into _queries when the request is built.
            _queries = [.. queries.OrderBy(q => q.DisplayName, StringComparer.OrdinalIgnoreCase)];
            foreach (var query in _queries)
            {
                QueryPicker.Items.Add(query.DisplayName + "  (" + query.Key + ")");
            }
        }
        catch (Exception ex)
        {
            ShowError("Could not load data sources. " + ex.Message);
        }
    }

    private void Field_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (!_codeEdited)
        {
            // Marks the write below as derived so Code_TextChanged does not count it as a manual
            // edit.
            _settingCode = true;
            _derivedCode = DeriveCode(GroupBox.Text, NameBox.Text);
            CodeBox.Text = _derivedCode;
            _settingCode = false;
        }

        UpdateEnabled();
    }

    private void Code_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Only a code the author typed counts as a manual edit; clearing it lets the code be derived again.
        if (!_settingCode)
        {
            // A non-empty code typed here stops Field_TextChanged from overwriting it; clearing
            // the box hands the code back to derivation.
            _codeEdited = !string.IsNullOrWhiteSpace(CodeBox.Text) && CodeBox.Text != _derivedCode;
        }

        UpdateEnabled();
    }

    private void QueryPicker_SelectionChanged(object sender, SelectionChangedEventArgs e) => UpdateEnabled();

    /// <summary>A report code derived from the first segment of the group and the name, joined by a dot when both have a slug.</summary>
    private static string DeriveCode(string group, string name)
    {
        // Only the first non-empty segment of the group is used: "Sales/Summaries" with name
        // "Monthly Totals" gives "sales.monthly_totals".
        var groupSlug = Slug((group ?? string.Empty).Split('/', StringSplitOptions.RemoveEmptyEntries).FirstOrDefault());
        var nameSlug = Slug(name);
        if (string.IsNullOrEmpty(groupSlug))
        {
            return nameSlug;
        }

        return string.IsNullOrEmpty(nameSlug) ? groupSlug : groupSlug + "." + nameSlug;
    }

    /// <summary>
    /// A code is 2 to 100 characters, starts with a lowercase letter or digit, and then allows
    /// lowercase letters, digits, dots, underscores and hyphens.
    /// </summary>
    private static bool IsValidCode(string code) => Regex.IsMatch(code, "^[a-z0-9][a-z0-9._-]{1,99}$");

    private void UpdateEnabled() =>
        IsPrimaryButtonEnabled = !string.IsNullOrWhiteSpace(NameBox.Text) && IsValidCode(CodeBox.Text.Trim()) && QueryPicker.SelectedIndex >= 0;

    private async void OnPrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        // Keep the dialog open by default; it closes only through Hide after the report is
        // created, so a failed request leaves the entries in place for another try.
        args.Cancel = true;
        var reporting = _client?.GaltaroTenant?.Reporting;
        if (reporting is null || QueryPicker.SelectedIndex < 0)
        {
            return;
        }

        // Disabled while the request runs so a second click cannot send a duplicate create;
        // UpdateEnabled restores it after a failure.
        IsPrimaryButtonEnabled = false;
        try
        {
            var created = await reporting.CreateDesignerReportAsync(new CreateReportRequest
            {
                ReportCode = CodeBox.Text.Trim(),
                Name = NameBox.Text.Trim(),
                Group = string.IsNullOrWhiteSpace(GroupBox.Text) ? null : GroupBox.Text.Trim(),
                Description = string.IsNullOrWhiteSpace(DescriptionBox.Text) ? null : DescriptionBox.Text.Trim(),
                QueryKey = _queries[QueryPicker.SelectedIndex].Key,
                IsAutoSubscribe = AutoSubscribeBox.IsChecked ?? false,
            });
            Created = created;
            Hide();
        }
        catch (Exception ex)
        {
            ShowError("Could not create the report. " + ex.Message);
            UpdateEnabled();
        }
    }

    private void ShowError(string message)
    {
        ErrorText.Text = message;
        ErrorText.Visibility = Visibility.Visible;
    }
}
