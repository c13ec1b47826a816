/*
 * Shows the outcome of a renewal notice text run in a dialog, either for a run just finished or
 * for a closed month's history, and lets the user export the rows to CSV. Load or LoadHistory
 * fills the fields that the export handler later reads, builds the display rows and picks which
 * summary to show, so one of them should run before the dialog is shown. The secondary button
 * saves a CSV instead of closing the dialog, and its columns and file name follow the history
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Helpers;
using Galtaro.Data.Dto.PetContainment;

namespace PetContainment.Presentation.BatteryPlanProcess;

/// <summary>
/// Result of the Renewal notice SMS run: which customers got a text and which
/// didn't (and why).
/// </summary>
public sealed partial class RenewalNoticeResultsDialog : ContentDialog
{
    private DateOnly _processMonth;
    private bool _history;
    /// <summary>
    /// Starts as an empty array, so an export before any Load enumerates no rows instead of a null.
    /// </summary>
    private IReadOnlyList<RenewalNoticeResultRow> _rows = Array.Empty<RenewalNoticeResultRow>();
    private string _summary = string.Empty;

    public RenewalNoticeResultsDialog()
    {
        this.InitializeComponent();
        Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyCurrentTheme(this);
        // The secondary button is the export button; OnExportClick keeps the dialog open
        // afterwards.
        this.SecondaryButtonClick += OnExportClick;
    }

    public void Load(IReadOnlyList<RenewalNoticeResultDto> results, DateOnly processMonth)
        => Show(results, processMonth, history: false);

    public void LoadHistory(IReadOnlyList<RenewalNoticeResultDto> results, DateOnly processMonth)
        => Show(results, processMonth, history: true);

    private void Show(IReadOnlyList<RenewalNoticeResultDto> results, DateOnly processMonth, bool history)
    {
        _history = history;
        _processMonth = processMonth;
        // Materialized once, so the list view and the CSV export read the same row objects.
        _rows = results.Select(r => new RenewalNoticeResultRow(r, history)).ToList();
        _summary = history ? SummarizeHistory(results) : Summarize(results);
        // Only history runs get a month title; a live run keeps whatever title the dialog already
        // has.
        if (history)
        {
            this.Title = $"Notice results: {processMonth:MMMM yyyy}";
        }

        HistoryNote.Visibility = history ? Visibility.Visible : Visibility.Collapsed;
        SummaryText.Text = _summary;
        ResultsList.ItemsSource = _rows;
    }

    /// <summary>e.g. "26 texted, 2 not texted (1 no mobile, 1 opted out)."</summary>
    public static string Summarize(IReadOnlyList<RenewalNoticeResultDto> results)
    {
        var sent = results.Count(r => r.Outcome == RenewalNoticeOutcome.Sent);
        // Every outcome other than Sent counts as not texted; with no results this returns "0
        // texted.".
        var notSent = results.Count - sent;
        if (notSent == 0)
        {
            return $"{sent} texted.";
        }

        var reasons = new List<string>();
        // Zero counts are skipped, so only the outcomes present appear, always in the fixed order
        // of the calls below.
        void Tally(RenewalNoticeOutcome o, string label)
        {
            var n = results.Count(r => r.Outcome == o);
            if (n > 0)
            {
                reasons.Add($"{n} {label}");
            }
        }

        Tally(RenewalNoticeOutcome.NoMobile, "no mobile");
        Tally(RenewalNoticeOutcome.OptInFailed, "not opted in");
        Tally(RenewalNoticeOutcome.OptedOut, "opted out");
        Tally(RenewalNoticeOutcome.SendError, "send error");
        return $"{sent} texted, {notSent} not texted ({string.Join(", ", reasons)}).";
    }

    /// <summary>
    /// Closed-run summary: what the carrier reported per texted customer, plus
    /// how many customers eventually renewed. e.g. "12 customers: 8 delivered, 1
    /// undelivered, 2 awaiting delivery status, 1 not texted. 7 renewed."
    /// </summary>
    public static string SummarizeHistory(IReadOnlyList<RenewalNoticeResultDto> results)
    {
        if (results.Count == 0)
        {
            return "No customers.";
        }

        var parts = new List<string>();
        void Tally(int n, string label)
        {
            if (n > 0)
            {
                parts.Add($"{n} {label}");
            }
        }

        // Only Sent rows are counted by delivery; a null Delivery counts as the enum's zero value
        // through GetValueOrDefault.
        int Count(RenewalNoticeDelivery delivery) => results.Count(r =>
            r.Outcome == RenewalNoticeOutcome.Sent && r.Delivery.GetValueOrDefault() == delivery);

        Tally(Count(RenewalNoticeDelivery.Delivered), "delivered");
        Tally(Count(RenewalNoticeDelivery.Undelivered), "undelivered");
        Tally(Count(RenewalNoticeDelivery.AwaitingStatus), "awaiting delivery status");
        Tally(Count(RenewalNoticeDelivery.NoReceiptAfter24h), "sent with no delivery receipt");
        Tally(results.Count(r => r.Outcome != RenewalNoticeOutcome.Sent), "not texted");

        // One delivered customer who did not renew gives "1 customer: 1 delivered." with no
        // renewed sentence.
        var summary = $"{results.Count} {(results.Count == 1 ? "customer" : "customers")}: {string.Join(", ", parts)}.";
        var renewed = results.Count(r => r.Renewed);
        return renewed > 0 ? $"{summary} {renewed} renewed." : summary;
    }

    private async void OnExportClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        // The deferral holds the button click open until the asynchronous save below has finished.
        var deferral = args.GetDeferral();
        try
        {
            // Cancelling the click keeps the dialog open after the export, whether it succeeds or
            // fails.
            args.Cancel = true;
            var csv = _history
                ? CsvExportHelper.Build(
                    new[] { "Customer", "Mobile used", "Sent", "Result", "Renewed", "Error code" },
                    _rows.Select(r => new[] { r.Name, r.Mobile, r.Sent, r.Result, r.Renewed ? "Yes" : "No", r.ErrorCode }))
                : CsvExportHelper.Build(
                    new[] { "Customer", "Mobile used", "Result", "Error" },
                    _rows.Select(r => new[] { r.Name, r.Mobile, r.Result, r.Error }));
            var fileName = $"{(_history ? "renewal-notice-results" : "renewal-notices")}-{_processMonth:yyyy-MM}";
            await CsvExportHelper.SaveAsync(fileName, csv);
        }
        catch (Exception ex)
        {
            // The failure is added to the stored summary without changing it, so a second failure
            // replaces the first message instead of stacking.
            SummaryText.Text = _summary + "  Export failed: " + ex.Message;
        }
        finally
        {
            // Completed in finally so the click is released even when building or saving the CSV
            // throws.
            deferral.Complete();
        }
    }
}
