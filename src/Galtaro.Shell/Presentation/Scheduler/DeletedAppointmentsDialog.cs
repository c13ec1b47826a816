/*
 * Loads the appointments deleted in the last 90 days from the tenant scheduler API and lists them
 * in a ContentDialog, one row per appointment with a Restore button. Each button calls the restore
 * endpoint for its own event while the dialog stays open. A failure there is written into the
 * shared status line at the top, and the button is re-enabled. The method returns true only if at
 * least one restore succeeded before the dialog closed. If loading the list fails, a separate
 * message dialog shows the error and the method returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Areas.Scheduler;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Scheduler;

/// <summary>
/// Lets admins see appointments that were deleted and put one back.
/// </summary>
public static class DeletedAppointmentsDialog
{
    /// <summary>
    /// The API query and the status text both use this window, so they always name the same number
    /// of days.
    /// </summary>
    private const int Days = 90;

    /// <summary>Shows the dialog and resolves true if anything was restored.</summary>
    public static async Task<bool> ShowAsync(XamlRoot xamlRoot, IGaltaroClient? client)
    {
        var api = client?.GaltaroTenant?.Scheduler;
        // If the client, the tenant or the scheduler is null, the method returns false without
        // showing any dialog.
        if (api is null || xamlRoot is null) return false;

        List<DeletedAppointmentDto> rows;
        // A null result becomes an empty list, so that case shows the "No appointments" text.
        try { rows = await api.GetDeletedAppointmentsAsync(Days) ?? new(); }
        catch (Exception ex)
        {
            await ShowMessageAsync(xamlRoot, ex.Message);
            return false;
        }

        var restoredAny = false;

        var list = new StackPanel { Spacing = 8 };
        var status = new TextBlock
        {
            Text = rows.Count == 0
                ? $"No appointments were deleted in the last {Days} days."
                : $"Appointments deleted in the last {Days} days. Restore puts one back on " +
                  "the calendar with its participants.",
            TextWrapping = TextWrapping.Wrap,
            Opacity = 0.8,
        };

        foreach (var row in rows)
        {
            var grid = new Grid
            {
                ColumnSpacing = 12,
                Padding = new Thickness(0, 4, 0, 4),
            };
            // The star column takes the remaining width for the wrapping text, and the auto column
            // is sized to fit the button.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var text = new StackPanel { Spacing = 2 };
            text.Children.Add(new TextBlock
            {
                Text = string.IsNullOrWhiteSpace(row.Name) ? $"Event {row.EventId}" : row.Name,
                FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
                TextWrapping = TextWrapping.Wrap,
            });
            text.Children.Add(new TextBlock
            {
                Text = Join(When(row.StartDate, row.EndDate), row.EventTypeName),
                TextWrapping = TextWrapping.Wrap,
            });
            text.Children.Add(new TextBlock
            {
                Text = Join(
                    $"Deleted {row.DeleteTime:M/d/yyyy h:mm tt}" +
                        (row.DeletedByName is null ? "" : $" by {row.DeletedByName}"),
                    row.Participants),
                TextWrapping = TextWrapping.Wrap,
                Opacity = 0.7,
                FontSize = 12,
            });
            grid.Children.Add(text);

            var restore = new Button
            {
                Content = "Restore",
                VerticalAlignment = VerticalAlignment.Center,
            };
            AutomationProperties.SetAutomationId(restore, $"RestoreDeletedEvent_{row.EventId}");
            Grid.SetColumn(restore, 1);
            restore.Click += async (_, _) =>
            {
                // The button is disabled before the await so a second click can't send a duplicate
                // request. It stays disabled after a success and is re-enabled only after a
                // failure, which allows a retry.
                restore.IsEnabled = false;
                try
                {
                    await api.RestoreAppointmentAsync(row.EventId);
                    restore.Content = "Restored";
                    restoredAny = true;
                }
                catch (Exception ex)
                {
                    restore.IsEnabled = true;
                    // This replaces the intro text in the status block, and the message uses the
                    // raw name even when it is blank.
                    status.Text = $"Could not restore \"{row.Name}\": {ex.Message}";
                }
            };
            grid.Children.Add(restore);

            list.Children.Add(grid);
        }

        var content = new StackPanel { Spacing = 12, MinWidth = 420 };
        content.Children.Add(status);
        // With no rows, the dialog contains only the status text.
        if (rows.Count > 0)
        {
            content.Children.Add(new ScrollViewer
            {
                Content = list,
                MaxHeight = 460,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            });
        }

        var dialog = new ContentDialog
        {
            Title = "Deleted appointments",
            Content = content,
            CloseButtonText = "Close",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = xamlRoot,
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        // Exceptions from showing the dialog are swallowed, and the restored flag is still
        // returned.
        try { await dialog.ShowAsync(); } catch (Exception) { }

        return restoredAny;
    }

    /// <summary>
    /// When start and end fall on the same calendar day, the end shows only its time. Otherwise,
    /// both ends show the full weekday, date and time.
    /// </summary>
    private static string When(DateTime start, DateTime end) =>
        start.Date == end.Date
            ? $"{start:ddd M/d/yyyy h:mm tt} – {end:h:mm tt}"
            : $"{start:ddd M/d/yyyy h:mm tt} – {end:ddd M/d/yyyy h:mm tt}";

    /// <summary>
    /// Blank or null parts are skipped. For example, Join("a", "", "b") gives "a · b", and
    /// all-blank input gives "".
    /// </summary>
    private static string Join(params string[] parts) =>
        string.Join(" · ", parts.Where(p => !string.IsNullOrWhiteSpace(p)));

    /// <summary>
    /// This plain error dialog has only an OK button, and any exception from showing it is
    /// swallowed.
    /// </summary>
    private static async Task ShowMessageAsync(XamlRoot xamlRoot, string message)
    {
        var dialog = new ContentDialog
        {
            Title = "Deleted appointments",
            Content = new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap },
            CloseButtonText = "OK",
            XamlRoot = xamlRoot,
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        try { await dialog.ShowAsync(); } catch (Exception) { }
    }
}
