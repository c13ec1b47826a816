/*
 * Builds and shows a modal dialog that renders a report in a host control, with email and print
 * panels beside it that the primary and secondary buttons reveal. Both buttons keep the dialog
 * open, hide the other panel, and open their own panel using the host's current report code and
 * parameters. If the host has no current code, they fall back to the one passed in. The report is
 * loaded before the dialog is shown, and any exception from showing it is swallowed.
 */
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;
using Galtaro.Data.Dto.Reporting;
using System.Collections.Generic;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Reports;

public static class ReportViewerDialog
{
    public static async Task ShowAsync(
        Microsoft.UI.Xaml.XamlRoot xamlRoot,
        string reportCode,
        string reportName,
        IReadOnlyDictionary<string, string>? parameters = null,
        int? entityId = null,
        int? companyId = null)
    {
        // Falls back to 1280x900 when no XamlRoot is given.
        var size = xamlRoot?.Size ?? new Size(1280, 900);
        // Leaves a 96-pixel margin with a floor of 640, so a 1000-wide window gives 904 and a
        // 600-wide window still gives 640.
        var viewerWidth = Math.Max(640, size.Width - 96);
        // Leaves a 200-pixel margin with a floor of 420, so a 900-high window gives 700.
        var viewerHeight = Math.Max(420, size.Height - 200);

        var host = new ReportViewerHostControl
        {
            Height = viewerHeight,
            ExportName = reportName
        };

        var email = new ReportEmailPanel
        {
            Height = viewerHeight,
            Visibility = Microsoft.UI.Xaml.Visibility.Collapsed
        };

        var grid = new Microsoft.UI.Xaml.Controls.Grid
        {
            Width = viewerWidth,
            ColumnSpacing = 0
        };
        grid.ColumnDefinitions.Add(new Microsoft.UI.Xaml.Controls.ColumnDefinition
        {
            Width = new Microsoft.UI.Xaml.GridLength(1, Microsoft.UI.Xaml.GridUnitType.Star)
        });
        grid.ColumnDefinitions.Add(new Microsoft.UI.Xaml.Controls.ColumnDefinition
        {
            Width = Microsoft.UI.Xaml.GridLength.Auto
        });

        // The email and print panels share column 1, and each button collapses the other panel so
        // only one is visible.
        Microsoft.UI.Xaml.Controls.Grid.SetColumn(email, 1);
        grid.Children.Add(host);
        grid.Children.Add(email);

        email.CloseRequested += (_, _) => email.Visibility = Microsoft.UI.Xaml.Visibility.Collapsed;

        // When printing is unavailable, the secondary button text is empty and the dialog shows no
        // Print button.
        var canPrint = Galtaro.Shell.Services.Printing.ReportPrinter.IsAvailable;

        var print = new ReportPrintPanel
        {
            Height = viewerHeight,
            Visibility = Microsoft.UI.Xaml.Visibility.Collapsed
        };
        Microsoft.UI.Xaml.Controls.Grid.SetColumn(print, 1);
        grid.Children.Add(print);
        print.CloseRequested += (_, _) => print.Visibility = Microsoft.UI.Xaml.Visibility.Collapsed;

        var dialog = new ContentDialog
        {
            Title = reportName,
            Content = grid,
            PrimaryButtonText = "Email…",
            SecondaryButtonText = canPrint ? "Print" : string.Empty,
            CloseButtonText = "Close",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = xamlRoot
        };

        dialog.PrimaryButtonClick += async (_, args) =>
        {
            // Cancelling keeps the dialog open while the side panel is shown.
            args.Cancel = true;
            print.Visibility = Microsoft.UI.Xaml.Visibility.Collapsed;
            email.Visibility = Microsoft.UI.Xaml.Visibility.Visible;
            var code = host.CurrentReportCode ?? reportCode;
            var hostParams = host.CurrentParameters;
            await email.OpenAsync(code, hostParams, entityId);
        };

        dialog.SecondaryButtonClick += async (_, args) =>
        {
            args.Cancel = true;
            email.Visibility = Microsoft.UI.Xaml.Visibility.Collapsed;
            print.Visibility = Microsoft.UI.Xaml.Visibility.Visible;
            var code = host.CurrentReportCode ?? reportCode;
            var hostParams = host.CurrentParameters;
            await print.OpenAsync(code, hostParams, true);
        };

        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        // Adds the subtracted margins back so the dialog's maximum size can fit the grid plus its
        // chrome.
        dialog.Resources["ContentDialogMaxWidth"] = viewerWidth + 96;
        dialog.Resources["ContentDialogMaxHeight"] = viewerHeight + 200;

        // Copies the parameters into a dictionary with case-insensitive keys, and uses an empty
        // one when none are given.
        var paramsDict = new Dictionary<string, string>(parameters ?? new Dictionary<string, string>(), StringComparer.OrdinalIgnoreCase);
        host.ShowReport(reportCode, companyId, paramsDict, ReportRenderEngine.Stimulsoft);

        try
        {
            await dialog.ShowAsync();
        }
        catch
        {
        }
    }
}
