/*
 * Runs the first stage of a WinUI import wizard: it loads import targets and per-target profiles
 * and history, takes a file or pasted text, and stages it as a server-side batch. On load it
 * subscribes to hub import progress and fetches targets. Choosing a target resets all batch state
 * and reloads profiles and history. Drop, paste and browse all reach StageAsync, which cancels an
 * unrun parsed batch, resets, uploads the bytes and then calls ShowParsedAsync. Re-reading sends
 * new file settings for the same batch. Unloading unsubscribes and stops the poll timer.
 */
using System.Collections.ObjectModel;
using System.Text;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;
using Windows.Storage.Pickers;
using WinRT.Interop;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Import;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Services.Hub;

namespace Galtaro.Shell.Presentation.Import;

/// <summary>
/// Guided import workspace in four steps on a SelectorBar, beside a list of import targets:
/// (1) file, (2) map, (3) review / run, and (4) history. The server holds each batch; this
/// control submits actions and decisions for an existing batch.
/// </summary>
public sealed partial class ImportControl : UserControl, IClosableControl
{
    // Rows fetched per page.
    private const int ParsedPageSize = 200;
    private const int ReviewPageSize = 200;

    /// <summary>
    /// Either service may come back null from the locator, so the handlers that use the client or
    /// hub check it first.
    /// </summary>
    private readonly IGaltaroClient? _client;
    private readonly IHubService? _hub;
    private List<ImportTargetDto> _targets = [];
    private ImportSettingsDto _settings = new();
    private ImportTargetDto? _target;
    private ImportBatchDto? _batch;
    private bool _settingDefinition;
    private readonly List<MappingRowView> _mappingViews = [];
    /// <summary>
    /// Keys are compared case-insensitively, so two keys that differ only in case share one entry.
    /// </summary>
    private readonly Dictionary<string, CheckBox> _matchOnChecks = new(StringComparer.OrdinalIgnoreCase);
    private readonly Dictionary<string, Func<string?>> _optionReaders = new(StringComparer.OrdinalIgnoreCase);
    private List<ImportProfileDto> _profiles = [];
    /// <summary>
    /// Count of parsed rows shown so far; ResetBatch sets it back to 0 for a new batch.
    /// </summary>
    private int _parsedShown;
    private ImportPreviewDto? _preview;
    private readonly ObservableCollection<ReviewRow> _reviewRows = [];
    private ImportRowActionEnum? _reviewFilter;
    private int _reviewTotal;
    private bool _loadingReview;
    private DispatcherQueueTimer? _pollTimer;

    public ImportControl()
    {
        this.InitializeComponent();
        _client = ServiceLocator.GetService<IGaltaroClient>();
        _hub = ServiceLocator.GetService<IHubService>();

        // The pickers show only labels, so a selected index maps back into the Delimiters or
        // DuplicateActions array at the same position.
        DelimiterPicker.ItemsSource = Delimiters.Select(d => d.Label).ToList();
        DelimiterPicker.SelectedIndex = 0;
        OnDuplicatePicker.ItemsSource = DuplicateActions.Select(d => d.Label).ToList();
        OnDuplicatePicker.SelectedIndex = 0;
        ActionFilter.ItemsSource = new List<string> { "All rows", "Create", "Update", "Skip", "Errors" };
        ActionFilter.SelectedIndex = 0;
        ReviewList.ItemsSource = _reviewRows;
        // Stage 1 is the default page until a file arrives.
        StepSelector.SelectedItem = FileStep;

        this.Loaded += OnLoaded;
        // Removing the hub handler here pairs with the += in OnLoaded, so loading the control
        // again does not add a second ImportProgress handler.
        this.Unloaded += (_, __) =>
        {
            if (_hub is not null)
                _hub.ImportProgress -= OnImportProgress;
            _pollTimer?.Stop();
        };
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        if (_hub is not null)
            _hub.ImportProgress += OnImportProgress;
        if (_client is null)
        {
            ShowStatus(InfoBarSeverity.Warning, "Import service unavailable.");
            return;
        }
        // The busy marker is disposed when this block ends, before saved settings, profiles and
        // history load.
        using (this.MarkBusy())
        {
            // A module without Customers access still sees its own targets.
            if (await _client.GaltaroTenant.Import.ListTargetsAsync() is { } values)
                _targets = values;
        }
        AreaList.ItemsSource = _targets;
        await LoadSavedSettingsAsync();
        // This branch runs only when no target has been chosen by this point.
        if (_target is null)
        {
            AreaList.SelectedIndex = 0;
            // With exactly one target the title names it; with several the title stays blank until
            // the user picks one.
            AreaTitle.Text = _targets.Count == 1 ? $"into {_targets[0].Label}" : "";
            await LoadProfilesAsync(null);
            await LoadHistoryAsync();
        }
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
        => CloseRequested?.Invoke(this, EventArgs.Empty);

    public event EventHandler? CloseRequested;

    private async void AreaList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Reselecting the same key, or a non-target selection, leaves the current batch alone.
        if (AreaList.SelectedItem is not ImportTargetDto newTarget || newTarget.Key == _target?.Key)
            return;
        _target = newTarget;
        AreaTitle.Text = $"into {newTarget.Label}";
        // Local state is cleared before the profiles and history for the new target are loaded.
        ResetBatch();
        await LoadProfilesAsync(null);
        await LoadHistoryAsync();
    }

    private void StepSelector_SelectionChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
    {
        var step = StepSelector.SelectedItem;
        // Exactly one section is visible, the one matching the selected step.
        FileSection.Visibility = ReferenceEquals(step, FileStep) ? Visibility.Visible : Visibility.Collapsed;
        MapSection.Visibility = ReferenceEquals(step, MapStep) ? Visibility.Visible : Visibility.Collapsed;
        ReviewSection.Visibility = ReferenceEquals(step, ReviewStep) ? Visibility.Visible : Visibility.Collapsed;
        HistorySection.Visibility = ReferenceEquals(step, HistoryStep) ? Visibility.Visible : Visibility.Collapsed;
        // History is reloaded without awaiting each time the History step is opened.
        if (ReferenceEquals(step, HistoryStep))
            _ = LoadHistoryAsync();
    }

    /// <summary>Enables and selects a step <c>SelectorBarItem</c>.</summary>
    private void GoTo(SelectorBarItem step)
    {
        // The step is enabled first, because ResetBatch disables Map and Review.
        step.IsEnabled = true;
        StepSelector.SelectedItem = step;
    }

    /// <summary>
    /// Clears only local state and UI and never calls the server. A caller dropping a parsed batch
    /// must cancel it first, as StageAsync does. _target and profiles are kept.
    /// </summary>
    private void ResetBatch()
    {
        _batch = null;
        _settings = new ImportSettingsDto();
        _preview = null;
        _parsedShown = 0;
        _reviewRows.Clear();
        ParsedGrid.Children.Clear();
        ParsedGrid.RowDefinitions.Clear();
        ParsedGrid.ColumnDefinitions.Clear();
        ParsePanel.Visibility = Visibility.Collapsed;
        ParsedCount.Text = string.Empty;
        ParsedMoreButton.Visibility = Visibility.Collapsed;
        ToMapButton.IsEnabled = false;
        CancelBatchButton.Visibility = Visibility.Collapsed;
        MapStep.IsEnabled = false;
        ReviewStep.IsEnabled = false;
        RunStatus.Text = string.Empty;
        RunProgress.Visibility = Visibility.Collapsed;
        StatusBar.IsOpen = false;
        DropZone.Visibility = Visibility.Visible;
        StepSelector.SelectedItem = FileStep;
    }

    #region Stage 1, file intake

    private void DropZone_DragOver(object sender, DragEventArgs e)
    {
        // Only files or text get Copy; for any other payload the accepted operation is left
        // unchanged.
        if (e.DataView.Contains(StandardDataFormats.StorageItems)
            || e.DataView.Contains(StandardDataFormats.Text))
            e.AcceptedOperation = DataPackageOperation.Copy;
    }

    private async void DropZone_Drop(object sender, DragEventArgs e)
        => await StageFromDataViewAsync(e.DataView);

    private async void PasteButton_Click(object sender, RoutedEventArgs e)
    {
        DataPackageView? content = null;
        // A failing clipboard read is handled the same as an empty clipboard.
        try { content = Clipboard.GetContent(); }
        catch { /* clipboard may be empty */ }
        if (content is null || (!content.Contains(StandardDataFormats.StorageItems) && !content.Contains(StandardDataFormats.Text)))
        {
            ShowStatus(InfoBarSeverity.Warning, "There's nothing to paste. Copy rows in Excel (or a file in Explorer) first.");
            return;
        }
        await StageFromDataViewAsync(content);
    }

    private async Task StageFromDataViewAsync(DataPackageView view)
    {
        // Storage items win over text. Only the first item is used, and only if it is a file, so a
        // dropped folder falls through to the text path.
        var items = view.Contains(StandardDataFormats.StorageItems)
            ? await view.GetStorageItemsAsync()
            : Array.Empty<IStorageItem>();
        if (items.FirstOrDefault() is not StorageFile file)
        {
            // Not a file from Explorer, fall back to text (Excel copies rows as text).
            if (view.Contains(StandardDataFormats.Text))
            {
                var text = await view.GetTextAsync();
                // The text is sent as UTF-8 bytes under the fixed name "clipboard.txt". With
                // neither a file nor text, the method returns silently.
                await StageAsync("clipboard.txt", Encoding.UTF8.GetBytes(text));
            }
            return;
        }
        await StageAsync(file.Name, await ReadAsync(file));
    }

    private async void BrowseButton_Click(object sender, RoutedEventArgs e)
    {
        var picker = new FileOpenPicker { SuggestedStartLocation = PickerLocationId.DocumentsLibrary };
        picker.FileTypeFilter.Add(".csv");
        picker.FileTypeFilter.Add(".tsv");
        picker.FileTypeFilter.Add(".txt");
        picker.FileTypeFilter.Add(".xlsx");
        // Desktop WinUI pickers need an owner window handle before they can open.
        InitializeWithWindow.Initialize(picker, WindowNative.GetWindowHandle(Window.Current));
        var file = await picker.PickSingleFileAsync();
        if (file is not null)
            await StageAsync(file.Name, await ReadAsync(file));
    }

    /// <summary>
    /// Reads the whole file into memory, because staging takes a byte array.
    /// </summary>
    private static async Task<byte[]> ReadAsync(IStorageFile file)
    {
        using var stream = await file.OpenStreamForReadAsync();
        using var ms = new MemoryStream();
        await stream.CopyToAsync(ms);
        return ms.ToArray();
    }

    private async Task StageAsync(string fileName, byte[] content)
    {
        // Without a target or client nothing is staged.
        if (_target is null || _client is null)
            return;
        // Abandoning a batch that was never run: cancel it server-side first.
        if (_batch is { Status: ImportBatchStatusEnum.Parsed } abandoned)
        {
            try { await _client.GaltaroTenant.Import.CancelAsync(abandoned.Id); }
            catch { /* best effort */ }
        }
        ResetBatch();
        await BusyAsync(async () =>
        {
            // No profile is sent when SelectedProfile is null.
            int? profileId = SelectedProfile?.Id;
            _batch = await _client.GaltaroTenant.Import.StageAsync(_target!.Key, fileName, content, profileId);
            // The server's settings for the new batch replace the defaults that ResetBatch left.
            _settings = _batch.Settings;
            await ShowParsedAsync();
        });
    }

    private async void RereadButton_Click(object sender, RoutedEventArgs e)
    {
        if (_batch is null || _client is null)
            return;
        // The UI values are captured before the async call. Math.Max turns a SelectedIndex of -1,
        // meaning no selection, into 0, so the first delimiter is used.
        var settings = new ImportFileSettingsDto
        {
            HasHeaderRow = HeaderRowCheck.IsChecked == true,
            Delimiter = Delimiters[Math.Max(0, DelimiterPicker.SelectedIndex)].Value,
            SheetName = SheetPicker.SelectedItem as string,
        };
        await BusyAsync(async () =>
        {
            // The old sheet list is kept so it can be put back if the reparse response returns no
            // sheets.
            var sheets = _batch.Sheets;
            _batch = await _client.GaltaroTenant.Import.ReparseAsync(_batch.Id, settings);
            if (_batch.Sheets.Count == 0)
                _batch.Sheets = sheets;
            // Only the File part of _settings is replaced; any other settings already held are
            // left as they were.
            _settings.File = _batch.Settings.File;
            await ShowParsedAsync();
        });
    }
    #endregion
}
