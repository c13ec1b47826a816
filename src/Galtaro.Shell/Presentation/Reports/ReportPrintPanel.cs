/*
 * Lets the user pick an installed printer and print a report fetched from the API client.
 * OpenAsync stores the report code and parameters, fills the printer list and preselects the
 * printer remembered for that report. When printNow is set and a printer could be preselected, it
 * prints right away. PrintAsync fetches the pages, sends them to ReportPrinter and, only after
 * that succeeds, remembers the printer for the report. The _busy flag, set through SetBusy, locks
 * the list and the Print button while printing, and ShowStatus reports every outcome inline.
 */
using System;
using Galtaro.Data.Dto.Reporting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using System;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Printing;
using DoubleAnimation = Microsoft.UI.Xaml.Media.Animation.DoubleAnimation;
using Duration = Microsoft.UI.Xaml.Duration;
using EasingFunctionBase = Microsoft.UI.Xaml.Media.Animation.EasingFunctionBase;
using EventHandler = System.EventHandler;
using Image = Microsoft.UI.Xaml.Controls.Image;
using IServiceProvider = System.IServiceProvider;
using Window = Microsoft.UI.Xaml.Window;

#pragma warning disable 105
namespace Galtaro.Shell.Presentation.Reports;
public sealed partial class ReportPrintPanel : UserControl
{
    /// <summary>
    /// Null when there is no service provider or no registered client; PrintAsync then returns
    /// without doing anything.
    /// </summary>
    private readonly Galtaro.Api.Client.Infrastructure.IGaltaroClient? _client;

    private string? _reportCode;

    private bool _busy;

    /// <summary>
    /// OpenAsync replaces this with a fresh copy of the caller's parameters, with keys compared
    /// ignoring case.
    /// </summary>
    private System.Collections.Generic.Dictionary<string, string> _parameters = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);

    public ReportPrintPanel()
    {
        this.InitializeComponent();
        IServiceProvider? serviceProvider = Galtaro.Shell.Services.ServiceLocator.ServiceProvider;
        _client = serviceProvider?.GetService<Galtaro.Api.Client.Infrastructure.IGaltaroClient>();
    }

    /// <summary>Raised when the user closes the panel without printing.</summary>
    public event EventHandler? CloseRequested;

    public async System.Threading.Tasks.Task OpenAsync(string reportCode, System.Collections.Generic.IReadOnlyDictionary<string, string>? parameters, bool printNow)
    {
        _reportCode = reportCode;
        // If the given parameters hold two keys that differ only in case, this copy constructor
        // throws ArgumentException.
        _parameters = new System.Collections.Generic.Dictionary<string, string>((parameters ?? new System.Collections.Generic.Dictionary<string, string>()), System.StringComparer.OrdinalIgnoreCase);
        StatusText.Visibility = Visibility.Collapsed;

        IReadOnlyList<string> printers = Galtaro.Shell.Services.Printing.ReportPrinter.GetPrinters();
        PrinterList.ItemsSource = printers;

        // The one remembered for this report, when it's still there.
        string? saved = Galtaro.Shell.Services.Printing.ReportPrinter.GetSavedPrinter(_client, reportCode);
        // Selects the list's own spelling of the saved name, so SelectedItem is an actual item,
        // for example a saved "office laser" selects "Office Laser".
        string? preselect = saved is null ? null : printers.FirstOrDefault(p => string.Equals(p, saved, StringComparison.OrdinalIgnoreCase));
        PrinterList.SelectedItem = preselect;
        UpdatePrintEnabled();

        // Checked in this order, so a missing saved printer is reported before the generic prompt.
        // A preselected printer with printNow false leaves the status hidden.
        if (printers.Count == 0)
        {
            ShowStatus("No printers are installed on this computer.", error: true);
        }
        else if (saved is not null && preselect is null)
        {
            ShowStatus($"The saved printer '{saved}' isn't available on this computer. Pick a printer.", error: true);
        }
        else if (preselect is null)
        {
            ShowStatus("Pick a printer for this report, then Print.");
        }
        else if (printNow)
        {
            await this.PrintAsync(preselect);
        }
    }

    private async void PrintButton_Click(object sender, RoutedEventArgs e)
    {
        if (PrinterList.SelectedItem is string printer)
        {
            await this.PrintAsync(printer);
        }
    }

    private async System.Threading.Tasks.Task PrintAsync(string printer)
    {
        // A second click or call while printing is ignored here. Without a report code from
        // OpenAsync nothing is printed either.
        if (_busy || _client is null || string.IsNullOrWhiteSpace(_reportCode))
        {
            return;
        }

        SetBusy(true);
        ShowStatus($"Printing to {printer}…");
        try
        {
            // The guard above has already ruled out a null or blank report code.
            ReportPrintPages pages = await _client.GaltaroTenant.Reporting.GetPrintPagesAsync(_reportCode!, _parameters);
            if (pages.Pages.Count == 0)
            {
                ShowStatus("The report has no pages to print.", error: true);
                // Returning inside try still runs finally, so the busy state is cleared.
                return;
            }

            await Galtaro.Shell.Services.Printing.ReportPrinter.PrintAsync(printer, pages);

            // Remember the choice, so the next print doesn't ask again.
            Galtaro.Shell.Services.Printing.ReportPrinter.SavePrinter(_client, _reportCode!, printer);
            // One page reads "Sent 1 page to X." and three pages read "Sent 3 pages to X.".
            ShowStatus(pages.Pages.Count == 1 ? $"Sent 1 page to {printer}." : $"Sent {pages.Pages.Count} pages to {printer}.", success: true);
        }
        catch (PrinterNotFoundException errorEx)
        {
            // Reloads the installed printers, since the chosen one is gone, and clears the
            // selection. SetBusy in finally then leaves Print disabled until a new pick.
            PrinterList.ItemsSource = Galtaro.Shell.Services.Printing.ReportPrinter.GetPrinters();
            PrinterList.SelectedItem = null;
            ShowStatus($"{errorEx.Message} Pick a printer.", error: true);
        }
        catch (System.Exception errorEx)
        {
            ShowStatus($"Couldn't print: {errorEx.Message}", error: true);
        }
        finally
        {
            SetBusy(false);
        }
    }

    private void PrinterList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        this.UpdatePrintEnabled();
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
        CloseRequested?.Invoke(this, EventArgs.Empty);
    }

    private void UpdatePrintEnabled()
    {
        // Print is enabled only when no print is running and a printer name is selected.
        PrintButton.IsEnabled = !_busy && PrinterList.SelectedItem is string;
    }

    private void SetBusy(bool busy)
    {
        _busy = busy;
        BusyRing.IsActive = busy;
        // The list is locked while printing, so the selection cannot change under a running print.
        PrinterList.IsEnabled = !busy;
        UpdatePrintEnabled();
    }

    /// <summary>Inline status under the list:
    /// an error is shown in the critical tone, a success in the success tone, anything
    /// else in the default one.</summary>
    private void ShowStatus(string message, bool error = false, bool success = false)
    {
        StatusText.Text = message;
        // When both flags are true, error takes precedence.
        string? key = error ? "SystemFillColorCriticalBrush" : success ? "SystemFillColorSuccessBrush" : null;
        if (key is not null && Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue(key, out object toneValue) && toneValue is Microsoft.UI.Xaml.Media.Brush tone)
        {
            StatusText.Foreground = tone;
        }
        else
        {
            // Used when the tone is neutral or the theme resource is missing or not a Brush. It
            // restores the default foreground instead of keeping an earlier tone.
            StatusText.ClearValue(Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty);
        }
        StatusText.Visibility = Visibility.Visible;
    }
}
