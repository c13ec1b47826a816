using System.Collections.Frozen;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Shapes;
using Galtaro.Common;
using Galtaro.Data.Dto.Import;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Import;

// Brings data in: a file's columns are mapped onto a target, the planned rows are reviewed, and the
// run is followed until it has finished.
public sealed partial class ImportControl : UserControl, IClosableControl
{
    // What the caller has pointed a column at is what lands; the rest are left out.
    void CollectSettings()
    {
        // With no mapping views built there is nothing to read, and the settings stay as they
        // were.
        if (_mappingViews.Count == 0)
        {
            return;
        }

        // Mappings whose source is None are dropped rather than saved.
        _settings.Mappings = _mappingViews.Select(v => v.Collect()).Where(m => m.Source != ImportFieldSourceEnum.None).ToList();
        _settings.Duplicates = new ImportDuplicateSettingsDto
        {
            MatchOn = _matchOnChecks.Where(c => c.Value.IsChecked == true).Select(c => c.Key).ToList(),
            OnDuplicate = DuplicateActions[Math.Max(0, OnDuplicatePicker.SelectedIndex)].Value,
        };
        // An option that reads null is saved as an empty string, so every option key is present.
        _settings.TargetOptions = _optionReaders.ToDictionary(o => o.Key, o => o.Value() ?? string.Empty);
        _settings.CreateMissingLookups = CreateLookupsCheck.IsChecked == true;
    }

    // Save the mapping and produce the review.
    async void ToReviewButton_Click(object sender, RoutedEventArgs e)
    {
        await SaveAndPreviewAsync();
    }

    /// <summary>
    /// Settings are saved before the preview is asked for, so the preview reflects the mapping just
    /// collected.
    /// </summary>
    async Task SaveAndPreviewAsync()
    {
        if (_batch is null || _client is null)
        {
            return;
        }

        CollectSettings();
        await BusyAsync(async () =>
        {
            await _client.GaltaroTenant.Import.SaveSettingsAsync(_batch.Id, _settings);
            _preview = await _client.GaltaroTenant.Import.PreviewAsync(_batch.Id);
            _batch = _preview.Batch; // the preview carries the batch as it now stands
            ShowPreview();
            // The review starts over because the preview replaced the planned rows.
            await LoadReviewAsync(reset: true);
        });
        GoTo(ReviewStep);
    }

    void ShowPreview()
    {
        var preview = _preview!;

        CountsPanel.Children.Clear();
        foreach (var (action, label) in new (ImportRowActionEnum Action, string Label)[]
                 {
                     (ImportRowActionEnum.Create, "Create"),
                     (ImportRowActionEnum.Update, "Update"),
                     (ImportRowActionEnum.Skip,   "Skip"),
                     (ImportRowActionEnum.Error,  "Error"),
                 })
        {
            // An action missing from the counts shows as 0. The Error chip turns critical only
            // when its count is above 0.
            var count = preview.Counts.GetValueOrDefault(action);
            var isError = action == ImportRowActionEnum.Error && count > 0;
            CountsPanel.Children.Add(Chip($"{label} {count:N0}", isError ? "GaltaroCriticalChipStyle" : "GaltaroFilterChipStyle"));
        }

        ProblemsPanel.Children.Clear();
        foreach (var problem in preview.Problems)
        {
            ProblemsPanel.Children.Add(new TextBlock
            {
                Text = problem, TextWrapping = TextWrapping.Wrap,
                Foreground = (Microsoft.UI.Xaml.Media.Brush)Microsoft.UI.Xaml.Application.Current.Resources["SystemFillColorCriticalBrush"],
            });
        }

        WarningsPanel.Children.Clear();
        WarningsCallout.Visibility = preview.Warnings.Count > 0 ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
        foreach (var warning in preview.Warnings)
        {
            WarningsPanel.Children.Add(new TextBlock { Text = warning, TextWrapping = TextWrapping.Wrap });
        }

        WillCreateText.Visibility = preview.WillCreate.Count > 0 ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
        WillCreateText.Text = preview.WillCreate.Count > 0
            ? "Will be added to your lists: " + string.Join(", ", preview.WillCreate)
            : string.Empty;

        UnmatchedPanel.Children.Clear();
        if (preview.Unmatched.Count > 0)
        {
            UnmatchedPanel.Children.Add(new TextBlock
            {
                Text = "Not in your lists (pick what each one means, then check again):",
                Style = (Microsoft.UI.Xaml.Style)Microsoft.UI.Xaml.Application.Current.Resources["GaltaroSupportingTextStyle"],
            });
        }

        foreach (var unmatched in preview.Unmatched)
        {
            var field = _target?.Fields.FirstOrDefault(f => f.Key == unmatched.FieldKey);
            var line = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
            line.Children.Add(new TextBlock
            {
                Text = $"{unmatched.FieldLabel} \"{unmatched.Value}\" ({unmatched.RowCount:N0} rows)",
                VerticalAlignment = VerticalAlignment.Center,
            });

            var template = field;
            if (template is not null)
            {
                // Suggestions come first, then the field's other options.
                var options = unmatched.Suggestions
                    .Concat(template.LookupOptions.Where(o => !unmatched.Suggestions.Any(s => s.Id == o.Id)))
                    .ToList();

                // The first suggestion is preselected. With none, the picker starts empty and
                // shows its placeholder.
                var pick = new ComboBox { ItemsSource = options, DisplayMemberPath = "Name", MinWidth = 220, SelectedIndex = unmatched.Suggestions.Count > 0 ? 0 : -1, PlaceholderText = "Means…" };
                var add = new Button { Content = "Use" };
                add.Click += async (_, _) =>
                {
                    if (pick.SelectedItem is ImportLookupOptionDto chosen)
                    {
                        var targetField = field!;
                        // If the field has no mapping yet, one is added from a column before the
                        // value is accepted.
                        if (!_settings.Mappings.Any(m => m.FieldKey == targetField.Key))
                        {
                            _settings.Mappings.Add(new ImportFieldMappingDto { FieldKey = targetField.Key, Source = ImportFieldSourceEnum.Column });
                        }

                        if (template is not null)
                        {
                            await AcceptUnmatchedAsync(unmatched.FieldKey, unmatched.Value, template.Key, chosen.Id);
                        }
                    }
                };
                line.Children.Add(pick);
                line.Children.Add(add);
            }

            UnmatchedPanel.Children.Add(line);
        }

        var clean = preview.CanRun;
        var notReady = _batch?.Status != ImportBatchStatusEnum.Ready;
        // Running needs both a clean preview and a batch still in Ready.
        RunButton.IsEnabled = clean && !notReady;
        RunStatus.Text = clean | notReady
            ? string.Empty
            : preview.Problems.Count > 0 ? "Fix the problems above to run." : "Nothing to create or update.";
    }

    Border Chip(string text, string styleKey)
    {
        return new Border
        {
            Style = (Microsoft.UI.Xaml.Style)Microsoft.UI.Xaml.Application.Current.Resources[styleKey],
            Child = new TextBlock { Text = text, Style = (Microsoft.UI.Xaml.Style)Microsoft.UI.Xaml.Application.Current.Resources["GaltaroChipTextStyle"] },
        };
    }

    // Review

    async void ActionFilter_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Index 0, or any index not listed, clears the filter and shows every action.
        _reviewFilter = ActionFilter.SelectedIndex switch
        {
            1 => ImportRowActionEnum.Create,
            2 => ImportRowActionEnum.Update,
            3 => ImportRowActionEnum.Skip,
            4 => ImportRowActionEnum.Error,
            _ => null,
        };
        // The list is reloaded only once the review step is open for this batch.
        if (_batch is not null && ReviewStep.IsEnabled)
        {
            await BusyAsync(() => LoadReviewAsync(reset: true));
        }
    }

    async void ReviewMoreButton_Click(object sender, RoutedEventArgs e)
    {
        await BusyAsync(() => LoadReviewAsync(reset: false));
    }

    // Appends one page of rows. `reset` starts the list again — a different filter, or a fresh
    // batch. Clicking "Show more" appends, so what was already on screen stays put.
    async Task LoadReviewAsync(bool reset)
    {
        if (_batch is null || _client is null)
        {
            return;
        }

        _loadingReview = true; // adding rows raises the pickers' selection changes; the user has made none

        try
        {
            if (reset)
            {
                _reviewRows.Clear();
            }

            // The offset is the number of rows already listed, so "Show more" fetches the next 200
            // after them. A reset clears the list first, so the fetch starts again at 0.
            var page = await _client.GaltaroTenant.Import.GetRowsAsync(_batch.Id, _reviewRows.Count, ReviewPageSize, _reviewFilter);
            // Once the batch has left Ready, each row is built as an outcome rather than an open
            // decision.
            var decided = _batch.Status != ImportBatchStatusEnum.Ready;
            foreach (var row in page.Rows)
            {
                _reviewRows.Add(new ReviewRow(row, decided));
            }

            _reviewTotal = page.TotalCount;
            ReviewCount.Text = $"{_reviewRows.Count:N0} of {_reviewTotal:N0}";
            ReviewMoreButton.Visibility = _reviewRows.Count < _reviewTotal ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
        }
        finally
        {
            _loadingReview = false;
        }
    }

    async void DecisionPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_loadingReview || _batch is null || _client is null)
        {
            return;
        }

        // Putting the picker back in the catch below raises this handler again with the row's own
        // choice, and this equality check turns that into a no-op rather than a second call.
        if (sender is not ComboBox { Tag: ReviewRow row, SelectedItem: DecisionChoice choice } || choice == row.Choice)
        {
            return;
        }

        // Only a choice the row itself offers is sent.
        if (!row.Choices.Any(c => c == choice))
        {
            return;
        }

        try
        {
            // A decision carries the record it was made for.
            var updated = await _client.GaltaroTenant.Import.DecideAsync(_batch.Id, new List<ImportRowDecisionDto>
            {
                new ImportRowDecisionDto { RowNumber = row.Dto.RowNumber, Action = choice.Action, RecordId = choice.RecordId },
            });
            // The tiles follow every decision.
            if (_preview is not null)
            {
                _preview.Counts = updated.PlannedCounts;
                ShowPreview();
            }

            // Keep the row where it was; only its own answer moves.
            var index = _reviewRows.IndexOf(row);
            row.Dto.DecidedAction = choice.Action;
            // An update keeps a record: the one picked, or else the row's planned target. Any
            // other action clears it.
            row.Dto.DecidedRecordId = choice.Action == ImportRowActionEnum.Update ? choice.RecordId ?? row.Dto.TargetRecordId : null;
            if (index >= 0)
            {
                // Swapping in a new ReviewRow makes the list redraw that one item. A row no longer
                // in the list only has its choice updated.
                _reviewRows[index] = new ReviewRow(row.Dto, ran: false);
            }
            else
            {
                row.Choice = choice;
            }
        }
        catch (Exception ex)
        {
            ShowStatus(InfoBarSeverity.Error, ex.Message);

            // Put the picker back to the answer that still stands.
            ((ComboBox)sender).SelectedItem = row.Choice;
        }
    }

    // The rows that would not go in, as a file — the row's own cells followed by why it failed,
    // so those can be fixed and the rest left alone.
    async void ErrorsButton_Click(object sender, RoutedEventArgs e)
    {
        if (_batch is null || _client is null)
        {
            return;
        }

        await BusyAsync(async () =>
        {
            var errors = new List<ImportBatchRowDto>();
            // While the batch is Ready, the server filters to planned errors. After a run, every
            // row is fetched, because a failure may show only in the outcome.
            var action = _batch.Status == ImportBatchStatusEnum.Ready ? ImportRowActionEnum.Error : (ImportRowActionEnum?)null;
            for (var skip = 0; ; skip += 1000)
            {
                var page = await _client.GaltaroTenant.Import.GetRowsAsync(_batch.Id, skip, 1000, action);
                // A row's outcome wins over its planned action. So a row planned as Create that
                // failed on the run is exported.
                errors.AddRange(page.Rows.Where(r => (r.Outcome ?? r.EffectiveAction) == ImportRowActionEnum.Error));
                // The loop ends at the reported total, or on an empty page, so a total that never
                // fills cannot keep it going.
                if (skip + page.Rows.Count >= page.TotalCount || page.Rows.Count == 0)
                {
                    break;
                }
            }

            if (errors.Count == 0)
            {
                ShowStatus(InfoBarSeverity.Informational, "No rows have errors.");
                return;
            }

            var csv = Galtaro.Shell.Helpers.CsvExportHelper.Build(
                ["Row", .. _batch.Columns, "Problem"],
                errors.Select<ImportBatchRowDto, IReadOnlyList<string>>(r => [r.RowNumber.ToString(), .. r.Values, r.Message]));
            // "sales.csv" becomes "sales - errors".
            await Galtaro.Shell.Helpers.CsvExportHelper.SaveAsync(System.IO.Path.GetFileNameWithoutExtension(_batch.FileName) + " - errors", csv);
        });
    }

    // Run

    // Progress is polled rather than held open, so a run that takes a minute neither ties up a
    // request nor has to survive a dropped connection. The timer stops once the run has finished
    // (the timer is the _pollTimer field in ImportControl.xaml.cs).

    void StartPolling()
    {
        // Restarting has to cancel what is already on the clock — a second loop per run is a second
        // run as far as the screen is concerned, and they would both write the summary.
        _pollTimer?.Stop();
        // The timer ticks every 3 seconds on the UI thread, so the tick handler may touch controls
        // directly.
        _pollTimer = DispatcherQueue.CreateTimer();
        _pollTimer.Interval = TimeSpan.FromSeconds(3);
        _pollTimer.Tick += async (_, _) =>
        {
            if (_batch is null || _client is null)
            {
                // With no batch or client left there is nothing to poll, so the timer ends itself.
                _pollTimer?.Stop();
                return;
            }

            try
            {
                ApplyProgress(await _client.GaltaroTenant.Import.GetProgressAsync(_batch.Id));
            }
            catch
            {
                // A blip retries at the next tick; the timer stops once the run reports itself finished or failed.
            }
        };
        _pollTimer.Start();
    }

    void OnImportProgress(object? sender, ImportProgressDto progress)
    {
        // A pushed report can arrive off the UI thread, so it is applied through the dispatcher.
        DispatcherQueue.TryEnqueue(() => ApplyProgress(progress));
    }

    async void ApplyProgress(ImportProgressDto progress)
    {
        // Reports for any other batch, or for a screen with no open batch, are ignored.
        if (_batch is null || progress.BatchId != _batch.Id)
        {
            return;
        }

        // 250 of 1,000 processed gives 25. A total of 0 shows 0 instead of dividing by zero, which
        // would give NaN.
        RunProgress.Value = progress.Total > 0 ? 100.0 * progress.Processed / progress.Total : 0;
        RunStatus.Text = $"{progress.Processed:N0} of {progress.Total:N0} rows: {progress.Created:N0} created, {progress.Updated:N0} updated, {progress.Skipped:N0} skipped, {progress.Failed:N0} failed.";

        // The push and the poll can both report the end; only the first of them finishes the batch
        // and writes the summary.
        if (progress.Status is ImportBatchStatusEnum.Completed or ImportBatchStatusEnum.Failed && _batch.Status is not (ImportBatchStatusEnum.Completed or ImportBatchStatusEnum.Failed))
        {
            _pollTimer?.Stop();
            // The status is set before any await below, so a report that arrives meanwhile sees
            // the batch finished and skips this block.
            _batch.Status = progress.Status;
            RunProgress.Visibility = Microsoft.UI.Xaml.Visibility.Collapsed;
            if (progress.Status == ImportBatchStatusEnum.Failed)
            {
                ShowStatus(InfoBarSeverity.Error, progress.Error ?? "The import stopped.");
            }
            else
            {
                ShowStatus(progress.Failed > 0 ? InfoBarSeverity.Warning : InfoBarSeverity.Success,
                    $"Import finished: {progress.Created:N0} created, {progress.Updated:N0} updated, {progress.Skipped:N0} skipped, {progress.Failed:N0} failed.");
            }

            await BusyAsync(async () =>
            {
                // The batch is reloaded after the run so the review shows outcomes and the history
                // shows the new status.
                _batch = await _client!.GaltaroTenant.Import.GetBatchAsync(_batch!.Id);
                await LoadReviewAsync(reset: true);
                await LoadHistoryAsync();
            });
        }
    }

    async Task LoadHistoryAsync()
    {
        if (_target is null || _client is null)
        {
            return;
        }

        try
        {
            var batches = await _client.GaltaroTenant.Import.ListBatchesAsync(_target.Key, 50);
            HistoryList.ItemsSource = batches.Select(b => new HistoryRow(b)).ToList();
            HistoryEmpty.Visibility = batches.Count == 0 ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
        }
        catch (Exception ex)
        {
            ShowStatus(InfoBarSeverity.Error, ex.Message);
        }
    }

    async void HistoryList_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is not HistoryRow row || _client is null)
        {
            return;
        }

        // A cancelled import is a file that was started over; there is nothing to open.
        if (row.Batch.Status == ImportBatchStatusEnum.Cancelled)
        {
            return;
        }

        await OpenBatchAsync(row.Batch.Id, row.Batch.ImportProfileId, false);
    }

    // The panel's "what is open here" answer, for the assistant.
    public int? CurrentBatchId => _batch?.Id;

    public string CurrentStepKey =>
        ReferenceEquals(StepSelector.SelectedItem, MapStep) ? "map"
            : ReferenceEquals(StepSelector.SelectedItem, ReviewStep) ? "review"
            : ReferenceEquals(StepSelector.SelectedItem, HistoryStep) ? "history"
            : "file";

    // The assistant's end of opening an import by its number: reload that very import, bring it
    // onto this list and this step. Null means it opened; otherwise the sentence says why not.
    public async Task<string?> OpenBatchForAgentAsync(int batchId, string step)
    {
        if (_client is null)
        {
            return "The Import screen is not ready yet.";
        }

        ImportBatchDto batch;
        try
        {
            batch = await _client.GaltaroTenant.Import.GetBatchAsync(batchId);
        }
        catch (Exception)
        {
            // Any failure to load the batch is reported as the batch being unavailable.
            return "That import is no longer available (it may have been removed), so I can't bring it back.";
        }

        if (batch.Status == ImportBatchStatusEnum.Cancelled)
        {
            return "That import was started over (cancelled), so there is nothing to show again.";
        }

        // Target keys are matched ignoring case.
        var area = _targets.FirstOrDefault(t => string.Equals(t.Key, batch.TargetKey, StringComparison.OrdinalIgnoreCase));
        if (area is null)
        {
            return "That import was into an area you can't import into now.";
        }

        // Switching areas reloads that area's profiles before the batch is opened into it.
        if (!ReferenceEquals(_target, area))
        {
            _target = area;
            AreaTitle.Text = "into " + area.Label;
            AreaList.SelectedItem = area;
            await LoadProfilesAsync(null);
        }

        // Only the step "map" opens on the mapping step. Any other value opens the batch as the
        // history list does.
        await OpenBatchAsync(batch.Id, batch.ImportProfileId, step == "map");

        return null;
    }
}
