/*
 * Builds one display row for each pending recurring item. The constructor turns the DTO into
 * fixed, preformatted schedule, order, payment and event columns, and checks card expiry against
 * the processing date. After that, only the order number and the posting status can change.
 * ApplyResult sets both from a run outcome, and their setters raise PropertyChanged only when the
 * text differs.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Windows.UI;
using Galtaro.Data.Dto.Recurring;

namespace Galtaro.Shell.Presentation.RecurringProcess;

public sealed class RecurringRunRow : INotifyPropertyChanged
{
    private string _orderDisplay = "—";
    private string _postStatus = string.Empty;

    public RecurringRunRow(RecurringPendingItemDto d, DateOnly processDate)
    {
        RecurringId = d.RecurringId;
        EntityId    = d.EntityId;

        PretaxValue       = d.HasOrder ? d.Pretax : 0m;
        // The payment amount is the pretax total only when the item has both a payment and an
        // order; otherwise it is zero.
        PaymentValue      = d.HasPayment && d.HasOrder ? d.Pretax : 0m;
        HasPaymentVisibility = d.HasPayment ? Visibility.Visible : Visibility.Collapsed;
        // A card counts as expired only when its month is strictly before the process month: a
        // March card on an April run is expired, an April card on an April run is not, and no
        // expiry means not expired.
        IsCardExpired     = d.CardExpires is { } ce && (ce.Year < processDate.Year
                            || (ce.Year == processDate.Year && ce.Month < processDate.Month));

        // Schedule
        Customer  = string.IsNullOrWhiteSpace(d.EntityName) ? "(unnamed)" : d.EntityName!;
        StartDate = d.StartDate;
        EndDate   = d.EndDate;
        NextDate  = d.NextDate;
        // The frequency code is the type name's first letter in upper case followed by the count,
        // so "weekly" with 2 gives "W2". A missing name gives "?2".
        var letter = string.IsNullOrEmpty(d.FrequencyTypeName)
                   ? "?" : d.FrequencyTypeName!.Substring(0, 1).ToUpperInvariant();
        Freq = $"{letter}{d.Frequency}";

        // Order
        PretaxAmount = d.HasOrder ? d.Pretax : 0m;
        ItemCount    = d.Items.Count;

        // Payment
        var acctRaw = d.PaymentAccountMasked ?? (d.HasPayment ? d.PaymentAccountName : null);
        PayAccount = Last4(acctRaw);
        Expires    = d.CardExpires?.ToString("MM/yy") ?? "—";

        // Event
        EventType  = d.EventTypeName ?? "—";
        EventStart = d.EventStart?.ToString("h:mm tt") ?? "—";
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public int     RecurringId           { get; }
    public int     EntityId              { get; }
    public decimal PretaxValue           { get; }
    public decimal PaymentValue          { get; }
    public Visibility HasPaymentVisibility { get; }
    public bool    IsCardExpired         { get; }

    // Schedule
    public string   Customer  { get; }
    public DateOnly StartDate { get; }
    public DateOnly? EndDate  { get; }
    public DateOnly? NextDate { get; }
    public string   Freq      { get; }

    // Order
    public decimal PretaxAmount { get; }
    public int     ItemCount    { get; }

    // Payment
    public string  PayAccount { get; }
    public string  Expires    { get; }

    // Event
    public string EventType  { get; }
    public string EventStart { get; }

    public string OrderDisplay
    {
        get => _orderDisplay;
        private set { if (_orderDisplay == value) return; _orderDisplay = value; Raise(nameof(OrderDisplay)); }
    }

    public string PostStatus
    {
        get => _postStatus;
        private set { if (_postStatus == value) return; _postStatus = value; Raise(nameof(PostStatus)); }
    }

    public void ApplyResult(RecurringPendingOutcome outcome)
    {
        OrderDisplay = outcome.OrderId is { } id ? $"#{id}" : "—";
        // The order of the arms matters. A failure reads "Failed" even with an order id, and no
        // order gives a dash. After that, posted wins over attempted, and anything left counts as
        // skipped.
        PostStatus   = outcome switch
        {
            { Success: false }                => "Failed",
            { OrderId: null }                 => "—",
            { Posted: true  }                 => "Posted",
            { PostAttempted: true }           => "Not posted",
            _                                 => "Post skipped",
        };
    }

    private void Raise(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));

    /// <summary>
    /// Keeps the last four characters behind "**": "12345678" gives "**5678", "12" gives "**12",
    /// and null or empty gives a dash.
    /// </summary>
    private static string Last4(string? a)
        => string.IsNullOrEmpty(a) ? "—" : "**" + (a.Length >= 4 ? a.Substring(a.Length - 4) : a);
}

/// <summary>
/// The result of processing one row; ApplyResult turns it into display text.
/// </summary>
public readonly record struct RecurringPendingOutcome(
    int?  OrderId,
    bool  Posted,
    bool  PostAttempted,
    bool  Success);
