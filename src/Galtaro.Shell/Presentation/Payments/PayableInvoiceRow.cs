#nullable enable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Shell.Presentation.Payments;

/// <summary>
/// One open invoice (order balance) in the payments list, with the amount the user applies to it.
/// The amount is typed as text; an unparsable or empty text counts as 0.
/// </summary>
public sealed class PayableInvoiceRow : INotifyPropertyChanged
{
    private string _amountToPayText = string.Empty;

    public PayableInvoiceRow(PayableInvoiceDto dto)
    {
        OrderId = dto.OrderId;
        CompanyId = dto.CompanyId;
        CompanyName = dto.CompanyName ?? string.Empty;
        EntityName = dto.EntityName ?? string.Empty;
        OrderTypeName = dto.OrderTypeName ?? string.Empty;
        OrderDate = dto.OrderDate;
        Balance = dto.Balance;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public int OrderId { get; }
    public int CompanyId { get; }
    public string CompanyName { get; }
    public string EntityName { get; }
    public string OrderTypeName { get; }
    public DateOnly OrderDate { get; }
    public decimal Balance { get; }

    public string Display => $"#{OrderId}";
    public string OrderDateDisplay => OrderDate.ToString("d", CultureInfo.CurrentCulture);
    public string BalanceDisplay => Balance.ToString("C", CultureInfo.CurrentCulture);

    /// <summary>The typed amount (two-way bound to the row's amount box).</summary>
    public string AmountToPayText
    {
        get => _amountToPayText;
        set
        {
            value ??= string.Empty;
            if (_amountToPayText == value) return;
            _amountToPayText = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(AmountToPay));
            OnPropertyChanged(nameof(IsOverBalance));
        }
    }

    /// <summary>The amount applied to this invoice: the typed text as a currency amount, 0 when not a number.</summary>
    public decimal AmountToPay =>
        decimal.TryParse(_amountToPayText, NumberStyles.Currency, CultureInfo.CurrentCulture, out var amount) ? amount : 0m;

    /// <summary>More is applied than the invoice still owes.</summary>
    public bool IsOverBalance => AmountToPay > Balance;

    /// <summary>The balance cell: applies the full balance, or clears it when the full balance is already applied.</summary>
    public void ToggleFullBalance()
        => AmountToPayText = AmountToPay == Balance ? string.Empty : Format(Balance);

    /// <summary>After editing: an amount above the balance becomes the balance, a negative one is cleared.</summary>
    public void ClampToBalance()
    {
        if (AmountToPay > Balance) AmountToPayText = Format(Balance);
        else if (AmountToPay < 0m) AmountToPayText = string.Empty;
    }

    private static string Format(decimal value) => value.ToString("0.00", CultureInfo.CurrentCulture);

    private void OnPropertyChanged([CallerMemberName] string? name = null)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
}

/// <summary>The invoices of one company, shown under the company's name.</summary>
public sealed class InvoiceGroup(string key, IEnumerable<PayableInvoiceRow> items) : List<PayableInvoiceRow>(items)
{
    public string Key { get; } = key;
}
