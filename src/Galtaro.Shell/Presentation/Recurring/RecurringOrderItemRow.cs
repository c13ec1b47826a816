/*
 * Wraps a recurring-order item DTO as an editable grid row. The constructor formats the DTO's
 * quantity, price and discount (as a percentage) into text. The setters store typed text, not
 * numbers, and raise change notifications for derived display values. The DTO changes only when
 * ApplyToDto parses that text back. Children and IsExpanded hold nesting state for the row, and
 * rows start expanded.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtaro.Data.Dto.Recurring;

namespace Galtaro.Shell.Presentation.Recurring;

public sealed class RecurringOrderItemRow : INotifyPropertyChanged
{
    private string _description;
    private string _quantityText;
    private string _priceText;
    private string _discountText;

    public List<RecurringOrderItemRow> Children { get; } = new List<RecurringOrderItemRow>();
    private bool _isExpanded = true;

    public RecurringOrderItemRow(RecurringOrderItemDto dto)
    {
        Dto = dto;
        // Quantity keeps up to four decimals with no trailing zeros, e.g. 2.5 shows as "2.5".
        _quantityText = dto.Quantity.ToString("0.####");
        // Price always shows at least two decimals, so 3 becomes "3.00", while longer fractions
        // are kept.
        _priceText = dto.Price.ToString("0.00##########################");
        // The DTO holds the discount as a fraction, and it is shown as a percentage: 0.125 becomes
        // "12.5".
        _discountText = (dto.Discount * 100m).ToString("0.##");
        _description = dto.Description;
    }

    public RecurringOrderItemDto Dto { get; }

    public bool HasChildren => Children.Count > 0;
    public bool IsExpanded { get => _isExpanded; set => SetField(ref _isExpanded, value); }

    /// <summary>
    /// A blank or whitespace description falls back to a label built from the product id.
    /// </summary>
    public string ProductDisplay => string.IsNullOrWhiteSpace(_description) ? $"Product #{Dto.ProductId}" : _description;

    public string Description
    {
        get => _description;
        set
        {
            // ProductDisplay is derived from the description, so its listeners are notified only
            // when the description really changed.
            if (SetField(ref _description, value))
                Raise(nameof(ProductDisplay));
        }
    }

    /// <summary>Quantity as typed in the grid; committed to <see cref="Dto.Quantity"/> by
    /// <see cref="ApplyToDto"/> on save.</summary>
    public string QuantityText
    {
        get => _quantityText;
        set
        {
            // Every editable numeric field feeds the extended price, so each one re-notifies it on
            // change.
            if (SetField(ref _quantityText, value))
                Raise(nameof(ExtendedPriceText));
        }
    }

    /// <summary>Unit price as typed in the grid.</summary>
    public string PriceText
    {
        get => _priceText;
        set
        {
            if (SetField(ref _priceText, value))
                Raise(nameof(ExtendedPriceText));
        }
    }

    /// <summary>Discount as typed in the grid, as a percentage (e.g. "10" for 10%); converted to
    /// the 0..1 fraction stored in <see cref="Dto.Discount"/> on save.</summary>
    public string DiscountText
    {
        get => _discountText;
        set
        {
            if (SetField(ref _discountText, value))
                Raise(nameof(ExtendedPriceText));
        }
    }

    /// <summary>Qty * UnitPrice * (1 - Discount), recomputed live from the typed text; never
    /// committed to the DTO.</summary>
    public string ExtendedPriceText
    {
        get
        {
            // Unparsable text falls back to the DTO's committed value, so a half-typed field does
            // not break the total. For example, "2", "10" and "25" give 2 × 10 × 0.75 = "15.00".
            var qty = decimal.TryParse(_quantityText, out decimal parsedQty) ? parsedQty : Dto.Quantity;
            var price = decimal.TryParse(_priceText, out decimal parsedPrice) ? parsedPrice : Dto.Price;
            var discount = decimal.TryParse(_discountText, out decimal parsedDiscount) ? parsedDiscount / 100m : Dto.Discount;
            return (qty * price * (1m - discount)).ToString("0.00");
        }
    }

    /// <summary>Persists the grid-edited quantity/price/discount/description back into the DTO.
    /// Returns true when anything changed.</summary>
    public bool ApplyToDto()
    {
        var changed = false;
        // Unparsable text is skipped, so the DTO keeps its previous value and that field is not
        // counted as a change.
        if (decimal.TryParse(_quantityText, out var qty) && qty != Dto.Quantity) { Dto.Quantity = qty; changed = true; }
        if (decimal.TryParse(_priceText, out var price) && price != Dto.Price) { Dto.Price = price; changed = true; }
        if (decimal.TryParse(_discountText, out var discount))
        {
            // A typed "10" becomes 0.10, matching the fraction the constructor multiplied by 100.
            var fraction = discount / 100m;
            if (fraction != Dto.Discount) { Dto.Discount = fraction; changed = true; }
        }
        // Null and empty descriptions compare as equal, so a null alone never marks the row
        // changed.
        if (!string.Equals(_description ?? string.Empty, Dto.Description ?? string.Empty, System.StringComparison.Ordinal))
        {
            Dto.Description = _description ?? string.Empty;
            changed = true;
        }
        return changed;
    }

    public event PropertyChangedEventHandler? PropertyChanged;
    private bool SetField<T>(ref T field, T value, [CallerMemberName] string? name = null)
    {
        // An equal value returns false with no event, which lets setters skip dependent
        // notifications.
        if (EqualityComparer<T>.Default.Equals(field, value)) return false;
        field = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        return true;
    }
    private void Raise(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
}
