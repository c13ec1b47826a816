using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System.ComponentModel;
using System.Globalization;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI;
using WinUI.TableView;
using Galtaro.Data.Dto.Orders;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.CommissionProcessing;

public sealed partial class CommissionProcessingControl : UserControl, IClosableControl
{
    /// <summary>
    /// Asks for confirmation, then clears the payroll stamp on the given lines and reloads
    /// the employees and the processed list.
    /// </summary>
    private async Task UnstampAsync(List<CommissionLineRow> rows, DateOnly period, string employee)
    {
        // Returns quietly with no client, no un-stamp permission or nothing selected, so no dialog
        // is ever shown for an empty selection.
        if (_client is null || !_canUnstamp || rows.Count == 0)
        {
            return;
        }

        var dialog = new ContentDialog
        {
            Title = "Clear the payroll stamp?",
            Content = $"{Lines(rows.Count)} selected from the {period:M/d/yyyy} payroll run for {employee}, " +
                      $"totalling {Money(rows.Sum(r => r.Amount))}, will go back to unpaid " +
                      "and their orders will be unlocked. Do this only to correct a payroll mistake.",
            PrimaryButtonText = "Un-stamp",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

        if (await dialog.ShowAsync() != ContentDialogResult.Primary)
        {
            return;
        }

        SetBusy(true);
        try
        {
            var result = await _client.GaltaroTenant.Order.UnstampCommissionPayrollAsync(new CommissionPayrollUnstampRequestDto
            {
                OrderCommissionIds = rows.Select(r => r.Id).ToList()
            });
            // A null result or one without success falls back to the server's error text, then to
            // a generic message.
            ShowResult(result?.Success == true
                ? $"Cleared the payroll stamp on {Lines(result.Count)} · {Money(result.Total)} ({employee}, {period:M/d/yyyy})."
                : result?.Error ?? "The un-stamp failed.");
        }
        catch
        {
            ShowResult("The un-stamp failed. Nothing was changed.");
        }
        finally
        {
            SetBusy(false);
        }

        // Both reloads run after success, failure or an exception, so the lists always reflect
        // what the server now holds. They run after SetBusy(false).
        await LoadEmployeesAsync(_employeeId);
        await LoadProcessedAsync();
    }
}

/// <summary>
/// One line of the payroll batch. The control flags the line as carried over once the
/// batch month is chosen.
/// </summary>
public sealed class CommissionLineRow : INotifyPropertyChanged
{
    private const int PostedStatusId = 2;

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>The order commission line's id.</summary>
    public int Id { get; }

    /// <summary>The commission rep.</summary>
    public int EmployeeId { get; }

    public string Employee { get; }

    public int OrderId { get; }

    public string Status { get; }

    public DateOnly OrderDate { get; }

    public DateOnly? InstalledDate { get; }

    public DateOnly? DatePaid { get; }

    public DateOnly? DatePosted { get; }

    public decimal Balance { get; }

    /// <summary>Which of the line's dates the pay rule goes by.</summary>
    public CommissionPayBasis Basis { get; }

    /// <summary>The line's date under <see cref="Basis"/>; compared against the batch month.</summary>
    public DateOnly? EarnedDate => Basis switch
    {
        CommissionPayBasis.Posted => DatePosted,
        CommissionPayBasis.Installed => InstalledDate,
        CommissionPayBasis.Ordered => OrderDate,
        _ => DatePaid
    };

    public string Customer { get; }

    public string Product { get; }

    public decimal LineAmount { get; }

    public string Plan { get; }

    /// <summary>How the amount was arrived at: the method name followed by the rate.</summary>
    public string CalcMethod { get; }

    public decimal Amount { get; }

    /// <summary>The payroll run date the line was stamped under; null on an unstamped line.</summary>
    public DateOnly? PayrollDate { get; }

    public string PayrollUser { get; }

    public DateTime? PayrollTime { get; }

    /// <summary>What the order is still waiting on: unposted, unpaid, or both; empty otherwise.</summary>
    public string WaitingOn { get; }

    /// <summary>"Order #N".</summary>
    public string OrderLabel => $"Order #{OrderId}";

    public string AmountText => CommissionProcessingControl.Money(Amount);

    /// <summary>The transaction's commissionable total, beside the line's own share.</summary>
    public string LineAmountText => "of " + CommissionProcessingControl.Money(LineAmount);

    /// <summary>Product, plan and method in one quiet line beside the order number, in that order.</summary>
    public string ProductLine => string.Join(" · ", new[] { Product, Plan, CalcMethod }.Where(s => !string.IsNullOrWhiteSpace(s)));

    /// <summary>
    /// The metadata row: the status when not posted, the ordered, posted, paid and installed
    /// dates with the basis date highlighted, any balance, and who stamped the line.
    /// </summary>
    public IReadOnlyList<(string Text, bool Highlighted)> MetaParts { get; }

    public string WaitingOnChip => WaitingOn.ToUpperInvariant();

    public Visibility WaitingOnVisibility => string.IsNullOrEmpty(WaitingOn) ? Visibility.Collapsed : Visibility.Visible;

    /// <summary>Whether this line can be selected at all.</summary>
    public bool IsCheckable { get; }

    public bool IsChecked
    {
        get;
        set
        {
            // A line that cannot be selected stays unchecked whatever is assigned, so select-all
            // style setters can run over every row without checking each one.
            if (field == value || !IsCheckable)
            {
                return;
            }

            field = value;
            // CheckedVisibility is derived from IsChecked, so both must be raised or the tick mark
            // would lag behind the state.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsChecked)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CheckedVisibility)));
        }
    }

    /// <summary>No checkbox where the line cannot be selected — a column of empty boxes would suggest otherwise.</summary>
    public Visibility CheckVisibility => IsCheckable ? Visibility.Visible : Visibility.Collapsed;

    public Visibility CheckedVisibility => IsChecked ? Visibility.Visible : Visibility.Collapsed;

    public CommissionLineRow(CommissionPayrollLineDto d, CommissionPayBasis basis, bool selectable)
    {
        IsCheckable = selectable;
        Basis = basis;
        Id = d.Id;
        EmployeeId = d.EmployeeId;
        // A missing name falls back to the rep's id so the row never shows blank.
        Employee = d.Employee ?? $"Employee {d.EmployeeId}";
        OrderId = d.OrderId;
        // Any status id other than the posted one counts as unposted; the same test drives both
        // this label and WaitingOn.
        Status = d.OrderStatusId == PostedStatusId ? "Posted" : "Unposted";
        OrderDate = d.OrderDate;
        InstalledDate = d.InstalledDate;
        DatePaid = d.DatePaid;
        DatePosted = d.DatePosted;
        Balance = d.Balance;
        Customer = string.IsNullOrWhiteSpace(d.Customer) ? "(no customer)" : d.Customer;
        Product = d.Product ?? string.Empty;
        LineAmount = d.LineAmount;
        Plan = d.Plan ?? string.Empty;
        CalcMethod = FormatCalcMethod(d.CalcMethod, d.Rate);
        Amount = d.Amount;
        PayrollDate = d.PayrollDate;
        PayrollUser = d.PayrollUser ?? string.Empty;
        PayrollTime = d.PayrollTime;
        var unposted = d.OrderStatusId != PostedStatusId;
        // Only the paid basis waits on payment: a line counts as unpaid with no paid date or with
        // any balance left, so a part-paid order still shows "Unpaid".
        var unpaid = basis == CommissionPayBasis.Paid && (d.DatePaid == null || d.Balance != 0m);
        WaitingOn = (unposted, unpaid) switch
        {
            (true, true) => "Unposted + Unpaid",
            (true, false) => "Unposted",
            (false, true) => "Unpaid",
            _ => string.Empty
        };
        // Built once here from read-only values, so the metadata row does not change after
        // construction.
        MetaParts = BuildMetaParts();
    }

    public bool Matches(string term) =>
        Customer.Contains(term, StringComparison.OrdinalIgnoreCase) ||
        OrderId.ToString(CultureInfo.InvariantCulture).Contains(term, StringComparison.Ordinal) ||
        Product.Contains(term, StringComparison.OrdinalIgnoreCase) ||
        Plan.Contains(term, StringComparison.OrdinalIgnoreCase) ||
        CalcMethod.Contains(term, StringComparison.OrdinalIgnoreCase);

    /// <summary>Earned before the batch month, so included in this batch but on no earlier payroll.</summary>
    public bool IsCarriedOver { get; private set; }
    public Visibility FlagVisibility => IsCarriedOver ? Visibility.Visible : Visibility.Collapsed;

    public string FlagTip => IsCarriedOver
        ? $"{CommissionProcessingControl.BasisLabel(Basis)} {EarnedDate:M/d/yyyy}, not on any earlier payroll — included in this batch"
        : string.Empty;

    /// <summary>Flags the line as carried over when its earned date falls before the batch month's first day.</summary>
    public void SetBatchMonth(DateOnly batchMonthStart)
    {
        // A line with no date under its basis is never carried over. The comparison is strict, so
        // a date on the first of the month stays in the month.
        var carried = EarnedDate is { } d && d < batchMonthStart;
        // Events fire only on a real change, so choosing the same month again leaves the bindings
        // untouched.
        if (carried == IsCarriedOver)
        {
            return;
        }

        IsCarriedOver = carried;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsCarriedOver)));
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(FlagVisibility)));
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(FlagTip)));
    }

    private List<(string Text, bool Highlighted)> BuildMetaParts()
    {
        var parts = new List<(string Text, bool Highlighted)>();
        // Posted lines leave out the status, so only the exception appears in the row.
        if (Status != "Posted")
        {
            parts.Add((Status, false));
        }

        // The ordered date is always present and always shown; the other dates appear only when
        // set. Only the one matching Basis is highlighted.
        parts.Add(($"Ordered {OrderDate:M/d/yyyy}", Basis == CommissionPayBasis.Ordered));
        if (DatePosted is { } posted)
        {
            parts.Add(($"Posted {posted:M/d/yyyy}", Basis == CommissionPayBasis.Posted));
        }

        if (DatePaid is { } paid)
        {
            parts.Add(($"Paid {paid:M/d/yyyy}", Basis == CommissionPayBasis.Paid));
        }

        if (InstalledDate is { } installed)
        {
            parts.Add(($"Installed {installed:M/d/yyyy}", Basis == CommissionPayBasis.Installed));
        }

        if (Balance != 0m)
        {
            parts.Add(($"Balance {CommissionProcessingControl.Money(Balance)}", false));
        }

        // The stamp part appears only on stamped lines; the stamp time adds a date when it is
        // known.
        if (PayrollDate is { } payrollDate)
        {
            parts.Add((PayrollTime is { } time
                ? $"Stamped by {PayrollUser} {time:M/d/yyyy}"
                : "Stamped by " + PayrollUser, false));
        }

        return parts;
    }

    /// <summary>Formats the method and its rate. Empty when neither was recorded.</summary>
    private static string FormatCalcMethod(string? kind, decimal? rate)
    {
        if (string.IsNullOrWhiteSpace(kind))
        {
            // With no method recorded, a bare rate still shows, trimmed to four decimals, so
            // 1.50000 becomes "1.5".
            return rate is { } bare ? bare.ToString("0.####", CultureInfo.CurrentCulture) : string.Empty;
        }

        if (kind.StartsWith("Percent", StringComparison.OrdinalIgnoreCase))
        {
            // Percent rates are stored as fractions: 0.125 shows as "Percent 12.5".
            return rate is { } pct ? "Percent " + (pct * 100m).ToString("0.##", CultureInfo.CurrentCulture) + "%" : "Percent";
        }

        if (kind.StartsWith("Fixed", StringComparison.OrdinalIgnoreCase))
        {
            return rate is { } fixedRate ? "Fixed " + fixedRate.ToString("C", CultureInfo.CurrentCulture) : "Fixed";
        }

        // Any other method keeps its name as stored and is followed by the rate, if one was
        // recorded.
        return rate is { } other ? kind + " " + other.ToString("0.####", CultureInfo.CurrentCulture) : kind;
    }
}

/// <summary>
/// Renders a payroll line's metadata row as a <c>TextBlock</c>, bolding the date the
/// line's pay rule goes by.
/// </summary>
public static class CommissionMetaText
{
    public static readonly DependencyProperty RowProperty =
        DependencyProperty.RegisterAttached("Row", typeof(object), typeof(CommissionMetaText), new PropertyMetadata(null, OnRowChanged));

    public static object? GetRow(DependencyObject d) => d.GetValue(RowProperty);
    public static void SetRow(DependencyObject d, object? value) => d.SetValue(RowProperty, value);

    private static void OnRowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // The attached property only renders onto a TextBlock; on other elements it is stored but
        // draws nothing.
        if (d is not TextBlock text)
        {
            return;
        }

        // Cleared first so a row that is removed or replaced leaves no stale runs behind.
        text.Inlines.Clear();
        // Any value other than a CommissionLineRow, including null, leaves the text empty.
        if (e.NewValue is not CommissionLineRow row)
        {
            return;
        }

        for (var i = 0; i < row.MetaParts.Count; i++)
        {
            // Separators go between parts only, never leading or trailing.
            if (i > 0)
            {
                text.Inlines.Add(new Microsoft.UI.Xaml.Documents.Run { Text = " · " });
            }

            var (itemText, highlighted) = row.MetaParts[i];
            var run = new Microsoft.UI.Xaml.Documents.Run { Text = itemText };
            if (highlighted)
            {
                run.FontWeight = Microsoft.UI.Text.FontWeights.Bold;
            }

            text.Inlines.Add(run);
        }
    }
}
