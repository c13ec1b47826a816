/*
 * Shows an uploaded import file as a paged preview grid and builds the column-mapping step from
 * the current batch, target and settings. ShowParsedAsync fills the summary and pickers, clears
 * the grid and adds its header row, then LoadParsedPageAsync appends server pages of rows, using
 * _parsedShown as the next offset. Opening the map step asks the server for a suggested mapping
 * only while no mapping exists, then BuildMappingUi rebuilds the field rows, match-on checkboxes
 * and option controls from _target and _settings, keeping a reader per option that turns its
 * control back into a string. The AI suggest path saves the settings first, then takes the
 * server's result as the new _settings and rebuilds the controls; FillMappingForAgentAsync runs
 * that same path and returns a text summary.
 */
using System.Text.Json;
using System.Collections.Generic;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Reactive.Bindings;
using Windows.Storage.Pickers;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Import;
using Galtaro.Data.Dto.Reporting;
using WinUI.TableView;
using Galtaro.Shell;
using Galtaro.Shell.Models;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Services.Navigation;
using Galtaro.Shell.Services.Search;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Presentation.Import;

/// <summary>
/// Built-in importer: take a file (CSV or a worksheet), map its columns
/// onto the fields of what is being imported into, check the rows, then
/// import.
///
/// State lives on the control: the current <see cref="ImportBatchDto"/>,
/// chosen target and mapping settings.
/// </summary>
public sealed partial class ImportControl : UserControl, IClosableControl
{
    private async Task ShowParsedAsync()
    {
        // The null-forgiving operator means a caller must set _batch first; without it the next
        // member access fails.
        var batch = _batch!;
        var csv = batch.FileFormat == "csv";
        var file = batch.Settings.File;
        // For CSV the summary names the delimiter label in lower case, falling back to "comma"
        // when the looked-up label is null; otherwise it names the sheet. N0 groups digits, so
        // 1234 rows reads "1,234" under an English culture.
        FileSummary.Text =
            $"{batch.FileName}: {batch.TotalRows:N0} rows, {batch.Columns.Count} columns,"
            + $" {(csv ? "separated by " + (Delimiters.FirstOrDefault(d => d.Value == file.Delimiter).Label?.ToLowerInvariant() ?? "comma") : "sheet \"" + file.SheetName + "\"")}.";
        HeaderRowCheck.IsChecked = file.HasHeaderRow;
        DelimiterPicker.Visibility = csv ? Visibility.Visible : Visibility.Collapsed;
        // FindIndex gives -1 when the file's delimiter is not in Delimiters, and Math.Max turns
        // that into 0, so the first entry is selected rather than none.
        DelimiterPicker.SelectedIndex = Math.Max(0,
            Array.FindIndex(Delimiters, d => d.Value == file.Delimiter));
        // The sheet picker is still filled and given a selection when hidden, so its state matches
        // the file even for a single-sheet workbook.
        SheetPicker.Visibility = batch.Sheets.Count > 1 ? Visibility.Visible : Visibility.Collapsed;
        SheetPicker.ItemsSource = batch.Sheets;
        SheetPicker.SelectedItem = file.SheetName;

        ParsePanel.Visibility = Visibility.Visible;
        DropZone.Visibility = Visibility.Collapsed;
        CancelBatchButton.Visibility = Visibility.Visible;
        // The map step button only enables once the file has at least one row.
        ToMapButton.IsEnabled = batch.TotalRows > 0;
        MapStep.IsEnabled = true;

        // Children, definitions and the paging offset are all reset, so showing a reparsed file
        // starts from its first row instead of appending to the old grid.
        ParsedGrid.Children.Clear();
        ParsedGrid.RowDefinitions.Clear();
        ParsedGrid.ColumnDefinitions.Clear();
        _parsedShown = 0;

        // One extra leading column holds the row numbers, which is why file columns are placed at
        // c + 1.
        ParsedGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        foreach (var _ in batch.Columns)
        {
            ParsedGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        }
        // Row 0 is the header row; data rows are added after it by LoadParsedPageAsync.
        ParsedGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        AddCell(0, 0, "Row", header: true);
        for (var c = 0; c < batch.Columns.Count; c++)
        {
            AddCell(0, c + 1, batch.Columns[c], header: true);
        }

        await LoadParsedPageAsync();
    }

    /// <summary>
    /// Loading more goes through BusyAsync, just as the other server calls in this control do.
    /// </summary>
    private async void ParsedMoreButton_Click(object sender, RoutedEventArgs e)
        => await BusyAsync(LoadParsedPageAsync);

    private async Task LoadParsedPageAsync()
    {
        var batch = _batch!;
        // Fetches the next page starting at the number of rows already shown, with ParsedPageSize
        // rows at most.
        var page = await _client.GaltaroTenant.Import.GetRowsAsync(
            batch.Id, _parsedShown, ParsedPageSize);
        foreach (var row in page.Rows)
        {
            // The new row's index is the current count of row definitions, so rows stack below the
            // header and earlier pages; with the header and 50 rows shown, the next row goes at
            // index 51.
            var r = ParsedGrid.RowDefinitions.Count;
            ParsedGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            AddCell(r, 0, row.RowNumber.ToString(), header: false, dim: true);
            for (var c = 0; c < row.Values.Count; c++)
            {
                AddCell(r, c + 1, row.Values[c], header: false);
            }
        }
        // The offset advances by the rows actually returned, so a short last page still leaves the
        // count exact.
        _parsedShown += page.Rows.Count;

        ParsedCount.Text = $"Showing {_parsedShown:N0} of {page.TotalCount:N0} rows";
        // The more button hides once the shown count reaches the server's total; with 250 rows and
        // pages of 100 it shows after 100 and 200 and hides at 250.
        ParsedMoreButton.Visibility = _parsedShown < page.TotalCount
            ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>One cell of the file preview grid, with the grid's
    /// ruled-divider styling.</summary>
    private void AddCell(int row, int column, string? text, bool header, bool dim = false)
    {
        // Only the right and bottom edges are drawn, so neighbouring cells share a single divider
        // line; header cells also get the secondary card background.
        var cell = new Border
        {
            Padding = new Thickness(8, 4, 8, 4),
            BorderThickness = new Thickness(0, 0, 1, 1),
            BorderBrush = (Brush)Application.Current.Resources["DividerStrokeColorDefaultBrush"],
            Background = header
                ? (Brush)Application.Current.Resources["CardBackgroundFillColorSecondaryBrush"]
                : null,
            Child = new TextBlock
            {
                Text = text ?? string.Empty,
                MaxWidth = 260,
                TextTrimming = TextTrimming.CharacterEllipsis,
                FontWeight = header ? Microsoft.UI.Text.FontWeights.SemiBold : Microsoft.UI.Text.FontWeights.Normal,
                Foreground = dim ? (Brush)Application.Current.Resources["TextFillColorSecondaryBrush"] : null
            }
        };
        // Non-dim cells were given a null Foreground; clearing that local value lets the text take
        // its usual brush instead.
        if (cell.Child is TextBlock tb && tb.Foreground is null)
        {
            tb.ClearValue(TextBlock.ForegroundProperty);
        }
        Grid.SetRow(cell, row);
        Grid.SetColumn(cell, column);
        ParsedGrid.Children.Add(cell);
    }

    private async void CancelBatchButton_Click(object sender, RoutedEventArgs e)
    {
        var batch = _batch;
        // Only a Draft batch is cancelled on the server, and any failure of that call is ignored,
        // so ResetBatch always runs.
        if (batch?.Status == ImportBatchStatusEnum.Draft && _client is not null)
        {
            try { await _client.GaltaroTenant.Import.CancelAsync(batch.Id); }
            catch { }
        }
        ResetBatch();
    }

    // ---- Step 2: map ------------------------------------------------------

    private async void ToMapButton_Click(object sender, RoutedEventArgs e)
    {
        if (_batch is null)
        {
            return;
        }
        // The last mapping saved with the file sticks; suggest only fills in
        // a first-time mapping, so reopening never rewrites anything.
        if (_settings.Mappings.Count == 0)
        {
            await BusyAsync(async () =>
            {
                _settings = await _client.GaltaroTenant.Import.SuggestMappingAsync(_batch.Id);
            });
        }
        // The mapping controls are built after any suggestion has replaced _settings, and the AI
        // button state is refreshed after moving to the map step.
        BuildMappingUi();
        GoTo(MapStep);
        await RefreshAiButtonAsync();
    }

    /// <summary>
    /// Turns the one-click AI suggest on or off for where the user is: it
    /// only shows while AI is not hidden, and is greyed out — with the
    /// message saying why — when AI is not available.
    /// </summary>
    private async Task RefreshAiButtonAsync()
    {
        try
        {
            // Any failure reading the status falls to the catch below, which hides the button.
            var status = await _client.GaltaroTenant.Import.GetAiStatusAsync();
            AiSuggestButton.Visibility = status.Hide ? Visibility.Collapsed : Visibility.Visible;
            AiSuggestButton.IsEnabled = status.IsAvailable;
            ToolTipService.SetToolTip(AiSuggestButton, status.IsAvailable
                ? "Ask AI which columns hold the fields that aren't mapped yet. Check each suggestion before saving."
                : status.Message);
        }
        catch
        {
            // Hide the button when the status can't be read.
            AiSuggestButton.Visibility = Visibility.Collapsed;
        }
    }

    /// <summary>
    /// Returns a note only when both credit values are present; 40 and 100 give " AI credits left
    /// this month: 40 of 100." with a leading space so it can be appended to a message.
    /// </summary>
    private static string CreditsNote(ImportAiSuggestionDto result)
        => result.CreditsRemaining is { } remaining && result.CreditsTotal is { } total
            ? $" AI credits left this month: {remaining:N0} of {total:N0}."
            : string.Empty;

    private async void AiSuggestButton_Click(object sender, RoutedEventArgs e)
        => await SuggestWithAiAsync();

    private async Task<ImportAiSuggestionDto?> SuggestWithAiAsync()
    {
        if (_batch is null)
        {
            return null;
        }

        // CollectSettings runs first, so the save below sends whatever it leaves in _settings.
        CollectSettings();
        ImportAiSuggestionDto? result = null;
        await BusyAsync(async () =>
        {
            // Keep what was already mapped; AI only fills the gaps.
            await _client.GaltaroTenant.Import.SaveSettingsAsync(_batch.Id, _settings);
            result = await _client.GaltaroTenant.Import.SuggestMappingWithAiAsync(_batch.Id);
            _settings = result.Settings;
        });
        // result stays null when the busy call never reached its assignment, and then the controls
        // are left as they were.
        if (result is null)
        {
            return null;
        }

        BuildMappingUi();
        // The checks go in order: an unavailable message wins and refreshes the AI button, since
        // its availability may have changed; then nothing-to-suggest; then zero suggested keys;
        // otherwise the suggested fields are listed by label.
        if (result.UnavailableMessage is { } message)
        {
            ShowStatus(InfoBarSeverity.Warning, message);
            await RefreshAiButtonAsync();
        }
        else if (result.NothingToSuggest is { } nothing)
        {
            ShowStatus(InfoBarSeverity.Informational, nothing);
        }
        else if (result.SuggestedFieldKeys.Count == 0)
        {
            ShowStatus(InfoBarSeverity.Informational,
                "AI found no confident matches for the fields that aren't mapped yet." + CreditsNote(result));
        }
        else
        {
            ShowStatus(InfoBarSeverity.Informational,
                "AI suggested " + string.Join(", ", FieldLabels(result.SuggestedFieldKeys))
                + ". Check them before saving." + CreditsNote(result));
        }

        return result;
    }

    /// <summary>
    /// Field labels for the given keys, so messages name the fields with
    /// the words the user sees.
    /// </summary>
    private IEnumerable<string> FieldLabels(IEnumerable<string> keys)
        => keys.Select(key => _target!.Fields.Find(f => f.Key == key)?.Label ?? key);

    /// <summary>
    /// Lets the companion assistant drive the Import screen: suggests the
    /// column mapping from the uploaded file with the AI service and leaves
    /// the result on the Map step, exactly like pressing the button. The
    /// answer is plain text for the assistant to summarise, and the user
    /// reviews and corrects the mapping before moving on to the rows step.
    /// </summary>
    public async Task<string> FillMappingForAgentAsync()
    {
        if (_batch is null || _target is null)
        {
            // Every return is plain text for the assistant; this one covers both a missing file
            // and a missing target.
            return "There is no file on the Import screen yet. The user needs to pick what to import into"
                   + " (for example Products) and choose or paste a file on the File step, then click"
                   + " \"Next: map columns\".";
        }

        // Availability is read from the button state set by RefreshAiButtonAsync, so the assistant
        // sees the same state as the user.
        if (AiSuggestButton.Visibility != Visibility.Visible || !AiSuggestButton.IsEnabled)
        {
            return "AI suggestions are not available on the Import screen right now (AI is off or paused for"
                   + " the company). The user can map the fields by hand or click \"Suggest from column names\".";
        }

        // The map step is selected only when it is enabled and not already selected.
        if (MapStep.IsEnabled && !ReferenceEquals(StepSelector.SelectedItem, MapStep))
        {
            StepSelector.SelectedItem = MapStep;
        }

        // A null result means there was no batch or the suggestion call did not complete.
        var result = await SuggestWithAiAsync();
        if (result is null)
        {
            return "The mapping could not be filled. Nothing was changed.";
        }

        if (result.UnavailableMessage is { } unavailable)
        {
            return "Nothing was filled: " + unavailable;
        }

        var suggested = result.SuggestedFieldKeys.Count == 0
            ? "no new fields"
            : string.Join(", ", FieldLabels(result.SuggestedFieldKeys));
        // A required field counts as unmapped unless some mapping has the same key, compared
        // without case, and a source other than Unmapped.
        var unmapped = _target.Fields
            .Where(f => f.IsRequired && !_settings.Mappings.Any(m =>
                string.Equals(m.FieldKey, f.Key, StringComparison.OrdinalIgnoreCase)
                && m.Source != ImportFieldSourceEnum.Unmapped))
            .Select(f => f.Label)
            .ToList();

        return "Filled on the Map step: " + suggested + ". "
               + (unmapped.Count == 0
                   ? "Every required field is mapped. "
                   : "Required fields still not mapped: " + string.Join(", ", unmapped) + ". ")
               + "Nothing is saved: the user checks the rows, fixes anything wrong, then clicks "
               + "\"Next: check the rows\" (and \"Save definition\" to reuse the mapping).";
    }

    /// <summary>
    /// Unlike opening the map step, this runs even when mappings already exist, saving the current
    /// settings and then taking the server's suggestion as the new settings.
    /// </summary>
    private async void SuggestButton_Click(object sender, RoutedEventArgs e)
    {
        if (_batch is null)
        {
            return;
        }
        CollectSettings();
        await BusyAsync(async () =>
        {
            await _client.GaltaroTenant.Import.SaveSettingsAsync(_batch.Id, _settings);
            _settings = await _client.GaltaroTenant.Import.SuggestMappingAsync(_batch.Id);
        });
        BuildMappingUi();
    }

    /// <summary>
    /// Builds the mapping controls from the current target and batch, with
    /// the saved mapping applied when there is one.
    /// </summary>
    private void BuildMappingUi()
    {
        // Without a target or a batch nothing is rebuilt and the existing controls stay.
        if (_target is null || _batch is null)
        {
            return;
        }

        // —— fields ——
        MappingRows.Children.Clear();
        // _mappingViews is cleared along with the panel so it only holds the views now on screen.
        _mappingViews.Clear();
        MappingRows.Children.Add(MappingRowView.HeaderRow());
        foreach (var field in _target.Fields)
        {
            // Every target field gets a row; when no saved mapping matches its key without case, a
            // fresh Unmapped mapping is used, which is not added to _settings.Mappings here.
            var mapping = _settings.Mappings.FirstOrDefault(m =>
                              string.Equals(m.FieldKey, field.Key, StringComparison.OrdinalIgnoreCase))
                          ?? new ImportFieldMappingDto { FieldKey = field.Key, Source = ImportFieldSourceEnum.Unmapped };
            var row = new MappingRowView(field, mapping, _batch.Columns, this);
            _mappingViews.Add(row);
            MappingRows.Children.Add(row.Root);
        }

        // —— matching and duplicates ——
        MatchOnPanel.Children.Clear();
        // Match-on checkboxes are made only for match-candidate fields and kept by field key,
        // checked when the saved MatchOn list has that key in any case.
        _matchOnChecks.Clear();
        foreach (var field in _target.Fields.Where(f => f.IsMatchCandidate))
        {
            var check = new CheckBox { Content = field.Label, IsChecked = _settings.Duplicates.MatchOn.Contains(field.Key, StringComparer.OrdinalIgnoreCase), MinWidth = 0 };
            _matchOnChecks[field.Key] = check;
            MatchOnPanel.Children.Add(check);
        }
        // The same clamp as the delimiter picker: an unknown duplicate action selects the first
        // entry.
        OnDuplicatePicker.SelectedIndex = Math.Max(0, Array.FindIndex(DuplicateActions,
            d => d.Value == _settings.Duplicates.OnDuplicate));

        // —— options ——
        OptionsPanel.Children.Clear();
        // Each option key maps to a reader giving its value as a string: "true" or "false", a
        // lookup id or empty, trimmed text, or comma-joined ids.
        _optionReaders.Clear();
        foreach (var option in _target.Options)
        {
            // The saved value wins; the option's default is used only when no value is saved or
            // the saved one is null.
            _settings.TargetOptions.TryGetValue(option.Key, out var current);
            current ??= option.DefaultValue;
            if (option.Type == ImportFieldTypeEnum.Bool)
            {
                // The box starts checked only when the stored text is exactly "true"; any other
                // value, including "True", leaves it unchecked.
                var toggle = new CheckBox { Content = option.Label, IsChecked = current == "true", MinWidth = 0 };
                AutomationProperties.SetAutomationId(toggle, OptionAutomationId(option.Key));
                ToolTipService.SetToolTip(toggle, option.Help);
                _optionReaders[option.Key] = () => toggle.IsChecked == true ? "true" : "false";
                OptionsPanel.Children.Add(toggle);
            }
            else if (option.Type == ImportFieldTypeEnum.Lookup)
            {
                // The starting item is the one whose id as text equals the stored value; with no
                // match nothing is selected and the reader returns an empty string.
                var combo = new ComboBox { ItemsSource = option.LookupOptions, DisplayMemberPath = "Name", PlaceholderText = "Choose", MinWidth = 200, SelectedItem = option.LookupOptions.FirstOrDefault(o => o.Id.ToString() == current) };
                AutomationProperties.SetAutomationId(combo, OptionAutomationId(option.Key));
                ToolTipService.SetToolTip(combo, option.Help);
                var stack = new StackPanel { Spacing = 4 };
                stack.Children.Add(new TextBlock { Text = option.Label, Style = (Style)Application.Current.Resources["GaltaroCaptionTextStyle"] });
                stack.Children.Add(combo);
                if (option.Help is not null)
                {
                    stack.Children.Add(new TextBlock { Text = option.Help, Style = (Style)Application.Current.Resources["GaltaroCaptionTextStyle"] });
                }
                _optionReaders[option.Key] = () => (combo.SelectedItem as ImportLookupOptionDto)?.Id.ToString() ?? string.Empty;
                OptionsPanel.Children.Add(stack);
            }
            else if (option.Type == ImportFieldTypeEnum.String)
            {
                var stack = new StackPanel { Spacing = 4 };
                stack.Children.Add(new TextBlock { Text = option.Label, Style = (Style)Application.Current.Resources["GaltaroCaptionTextStyle"] });
                var box = new TextBox { Text = current ?? string.Empty, MinWidth = 260 };
                AutomationProperties.SetAutomationId(box, OptionAutomationId(option.Key));
                ToolTipService.SetToolTip(box, option.Help);
                stack.Children.Add(box);
                if (option.Help is not null)
                {
                    stack.Children.Add(new TextBlock { Text = option.Help, Style = (Style)Application.Current.Resources["GaltaroCaptionTextStyle"] });
                }
                _optionReaders[option.Key] = () => box.Text?.Trim() ?? string.Empty;
                OptionsPanel.Children.Add(stack);
            }
            else // multiLookup
            {
                // Stored ids are split on commas with empty parts dropped, so "3,,7" gives {3, 7};
                // ids are compared as text against each option's id.
                var ids = (current ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries).ToHashSet();
                var stack = new StackPanel { Spacing = 4 };
                stack.Children.Add(new TextBlock { Text = option.Label, Style = (Style)Application.Current.Resources["GaltaroCaptionTextStyle"] });
                var checks = new List<(int Id, CheckBox Check)>();
                var panel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 12 };
                foreach (var o in option.LookupOptions)
                {
                    var check = new CheckBox { Content = o.Name, IsChecked = ids.Contains(o.Id.ToString()), MinWidth = 0 };
                    // Each checkbox gets the option's automation id plus "_" and the option id, so
                    // single items can be found.
                    AutomationProperties.SetAutomationId(check, $"{OptionAutomationId(option.Key)}_{o.Id}");
                    checks.Add((o.Id, check));
                    panel.Children.Add(check);
                }
                stack.Children.Add(panel);
                if (option.Help is not null)
                {
                    stack.Children.Add(new TextBlock { Text = option.Help, Style = (Style)Application.Current.Resources["GaltaroCaptionTextStyle"] });
                }
                // The reader joins the checked ids in option order, so checking 3 and 7 gives
                // "3,7".
                _optionReaders[option.Key] = () => string.Join(",", checks.Where(c => c.Check.IsChecked == true).Select(c => c.Id));
                OptionsPanel.Children.Add(stack);
            }
        }

        // The create-missing-lookups box is set from the settings last, after all option controls
        // are built.
        CreateLookupsCheck.IsChecked = _settings.CreateMissingLookups;
    }

    /// <summary>The automation id an import option control is found
    /// by.</summary>
    private static string OptionAutomationId(string optionKey)
        => "ImportOption_" + optionKey;
}
