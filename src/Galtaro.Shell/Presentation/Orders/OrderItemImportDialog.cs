/*
 * Lets the user pick a delimited text file, sends its full text to the server for a preview of
 * order item lines, and then commits the import with the unticked rows listed as skipped.
 * Pick_Click reads the file into _fileText and calls PreviewAsync, which rebuilds _rows from the
 * preview. Each row calls OnRowChanged so the summary and the primary button track its checkbox.
 * Import_Click sends the same _fileText again and stores the server's reply in Result.
 * OnRowChanged reads BusyRing.IsActive, so SetBusy(false) must run before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Orders.Actions;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Orders;

public sealed partial class OrderItemImportDialog : ContentDialog
{
    private readonly IGaltaroClient _client;
    private readonly int _orderId;
    private readonly OrderActionConfigDto _action;

    /// <summary>
    /// Null until a file is read. Preview and commit both send it, as an empty string while null,
    /// so the commit carries the same text the preview showed.
    /// </summary>
    private string? _fileText;
    /// <summary>
    /// Replaced with a new list on each preview rather than changed in place. It starts empty so
    /// counting works before any file is picked.
    /// </summary>
    private List<OrderItemImportRow> _rows = new();

    /// <summary>
    /// Stays null unless a commit succeeds.
    /// </summary>
    public OrderItemImportResultDto? Result { get; private set; }

    public OrderItemImportDialog(IGaltaroClient client, int orderId, OrderActionConfigDto action)
    {
        _client = client;
        _orderId = orderId;
        _action = action;
        InitializeComponent();
        Title = action.Name;
    }

    private async void Pick_Click(object sender, RoutedEventArgs e)
    {
        var picker = new Windows.Storage.Pickers.FileOpenPicker();
        picker.FileTypeFilter.Add(".csv");
        picker.FileTypeFilter.Add(".txt");
        picker.FileTypeFilter.Add(".tsv");
        // A desktop app's file picker needs an owner window handle, taken here from the window
        // hosting this dialog.
        if (XamlRoot is not null)
        {
            var hwnd = BladeWindows.HandleFor(this);
            WinRT.Interop.InitializeWithWindow.Initialize(picker, hwnd);
        }

        var file = await picker.PickSingleFileAsync();
        // A cancelled picker returns null, so the current file and rows stay as they are.
        if (file is null) return;

        try
        {
            using var stream = await file.OpenStreamForReadAsync();
            // The true flag turns on byte order mark detection, so a file with a BOM is read in
            // its marked encoding; otherwise the text is read as UTF-8.
            using var reader = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8, true);
            _fileText = await reader.ReadToEndAsync();
        }
        catch (Exception ex)
        {
            // On a read failure the earlier file text and rows are kept, and no preview runs.
            ShowError(ex.Message);
            return;
        }
        PickedName.Text = file.Name;
        PickedName.Opacity = 1;
        await PreviewAsync();
    }

    private async Task PreviewAsync()
    {
        HideError();
        SetBusy(true);
        try
        {
            var preview = await _client.GaltaroTenant.Order.PreviewItemImportAsync(_orderId, new OrderItemImportPreviewRequestDto
            {
                ActionId = _action.Id,
                FileText = _fileText ?? ""
            });

            // A null preview gives an empty list. Each row gets OnRowChanged as its change
            // callback.
            _rows = preview?.Lines.Select(l => new OrderItemImportRow(l, OnRowChanged)).ToList() ?? new List<OrderItemImportRow>();
            LinesList.ItemsSource = _rows;
            LinesList.Visibility = _rows.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            DatesText.Text = DescribeDates(preview);
            DatesText.Visibility = string.IsNullOrEmpty(DatesText.Text) ? Visibility.Collapsed : Visibility.Visible;
            if (_rows.Count == 0) ShowError("The file has no lines to import.");
        }
        catch (Exception ex)
        {
            // Clearing the rows keeps the import button disabled after a failed preview.
            _rows = new List<OrderItemImportRow>();
            LinesList.ItemsSource = null;
            LinesList.Visibility = Visibility.Collapsed;
            DatesText.Visibility = Visibility.Collapsed;
            ShowError(ex.Message);
        }
        finally
        {
            SetBusy(false);
            // Runs after SetBusy(false) so the button reflects the ticked rows and not the busy
            // state.
            OnRowChanged();
        }
    }

    private static string DescribeDates(OrderItemImportPreviewDto? preview)
    {
        // With both dates set the two parts are joined by "and". With neither set it returns an
        // empty string, which hides DatesText.
        if (preview is null || !preview.UpdatesOrderDates) return string.Empty;
        var parts = new List<string>();
        if (preview.OrderDate is { } orderDate) parts.Add($"order date to {orderDate:M/d/yyyy}");
        if (preview.InstalledDate is { } installedDate) parts.Add($"install date to {installedDate:M/d/yyyy}");
        return parts.Count == 0 ? string.Empty : "Importing also sets the " + string.Join(" and ", parts) + ".";
    }

    private void OnRowChanged()
    {
        // Rows that are includable but unticked are not counted as skipped. For example, 5 rows
        // with 4 includable and 3 ticked give "5 lines · 3 to import · 1 can't be imported (shown
        // below)".
        var includable = _rows.Count(r => r.CanInclude);
        var include = _rows.Count(r => r.Include);
        var skipped = _rows.Count - includable;
        SummaryText.Text = _rows.Count == 0
            ? string.Empty
            : $"{_rows.Count} line{Plural(_rows.Count)} · {include} to import" + (skipped > 0 ? $" · {skipped} can't be imported (shown below)" : "");
        SummaryText.Visibility = _rows.Count == 0 ? Visibility.Collapsed : Visibility.Visible;
        IsPrimaryButtonEnabled = include > 0 && !BusyRing.IsActive;
    }

    private async void Import_Click(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        // The deferral holds the dialog open during the await, and the finally block completes it.
        var deferral = args.GetDeferral();
        HideError();
        SetBusy(true);
        try
        {
            // The server receives the numbers of the rows to leave out, including rows that can't
            // be included.
            var skip = _rows.Where(r => !r.Include).Select(r => r.RowNumber).ToList();
            var result = await _client.GaltaroTenant.Order.CommitItemImportAsync(_orderId, new OrderItemImportCommitRequestDto
            {
                ActionId = _action.Id,
                FileText = _fileText ?? "",
                SkipRows = skip
            });
            Result = result;
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
            args.Cancel = true; // keep the dialog open so the user can change their mind
        }
        finally
        {
            SetBusy(false);
            OnRowChanged();
            deferral.Complete();
        }
    }

    private void SetBusy(bool busy)
    {
        BusyRing.IsActive = busy;
        BusyRing.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
        PickButton.IsEnabled = !busy;
        IsPrimaryButtonEnabled = !busy && _rows.Any(r => r.Include);
    }

    private void ShowError(string message) { ErrorText.Text = message; ErrorText.Visibility = Visibility.Visible; }
    private void HideError() => ErrorText.Visibility = Visibility.Collapsed;
    private static string Plural(int n) => n == 1 ? "" : "s";
}
