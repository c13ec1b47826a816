using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Galtaro.Data.Dto.Orders;

namespace Galtaro.Shell.Presentation.Orders;

/// <summary>
/// Editable row model for the order-items grid. Stock orders flow with
/// <see cref="IsEditable"/> = false (read-only summary); draft orders get
/// per-cell editing on Quantity / Price / Discount / Taxable via
/// <see cref="BuildPatch"/>, which produces only the deltas the user
/// actually touched — fed into <c>UpdateOrderItemCommand</c> on save.
/// </summary>
public sealed class OrderItemRow : INotifyPropertyChanged
{
    private string _descriptionText;
    private bool _isEditable;
    private string _quantityText;
    private string _priceText;
    private string _discountText;
    private bool _isTaxable;
    private string _serialNumber;

    /// <summary>
    /// SIXTEEN-322: top-level "package" rows own zero or more sub-rows
    /// (wheels, hubs, linkages, …). Empty for everything else.
    /// </summary>
    public List<OrderItemRow> Children { get; } = [];

    /// <summary>
    /// Rows start expanded, so package components show in full until the row is collapsed.
    /// </summary>
    private bool _isExpanded = true;

    public OrderItemRow(OrderItemDto item, bool isEditable)
    {
        Item = item;
        // Formatting and BuildPatch's TryParse both use the current culture, so untouched text
        // parses back to the same value.
        _quantityText = item.Quantity.ToString();
        _priceText = item.Price.ToString("0.00##########################");
        // Discount is stored as a fraction but edited as a percent, so 0.125 shows as "12.5".
        // BuildPatch and ExtendedPriceText divide by 100 to convert it back.
        _discountText = (item.Discount * 100m).ToString("0.##");
        _isTaxable = item.IsTaxable;
        _serialNumber = item.SerialNumber;
        _descriptionText = item.Description ?? string.Empty;
        _isEditable = isEditable;
    }

    public OrderItemDto Item { get; }

    public bool HasChildren => Children.Count > 0;

    public bool IsExpanded
    {
        get => _isExpanded;
        set
        {
            // The two visibility properties that depend on expansion are raised only when the
            // value actually changes.
            if (SetField(ref _isExpanded, value))
            {
                PropertyChanged?.Invoke(this,
                    new PropertyChangedEventArgs(nameof(ShowCompressedComponents)));
                PropertyChanged?.Invoke(this,
                    new PropertyChangedEventArgs(nameof(ShowExpandedComponents)));
            }
        }
    }

    /// <summary>
    /// Both are false for a row without children, so neither component view shows.
    /// </summary>
    public bool ShowCompressedComponents => HasChildren && !_isExpanded;

    public bool ShowExpandedComponents => HasChildren && _isExpanded;

    public IReadOnlyList<OrderItemComponentLine> ComponentSummary
    {
        get
        {
            // A new list is built on every read.
            var list = new List<OrderItemComponentLine>();
            // This is a pre-order walk: each child is listed before its own descendants, and
            // direct children get depth 0. Children must form a tree, because a row reachable from
            // itself would recurse without end.
            void Walk(OrderItemRow node, int depth)
            {
                foreach (var c in node.Children)
                {
                    list.Add(new OrderItemComponentLine(c, depth));
                    Walk(c, depth + 1);
                }
            }
            Walk(this, depth: 0);
            return list;
        }
    }

    /// <summary>
    /// Falls back from description to SKU to the product id.
    /// </summary>
    public string ProductDisplay =>
        Item.Product.Description ?? Item.Product.SKU ?? $"Product {Item.Product.Id}";

    public string ProductSku => Item.Product.SKU ?? $"#{Item.Product.Id}";

    public string ProductDescription => Item.Product.Description ?? string.Empty;

    /// <summary>
    /// Defaults to the product description on line add; operator can overwrite.
    /// </summary>
    public string DisplayDescription => _descriptionText;

    public string DescriptionText
    {
        get => _descriptionText;
        set
        {
            // Null is stored as empty so that the display and BuildPatch's ordinal comparison
            // never see null.
            if (SetField(ref _descriptionText, value ?? string.Empty))
            {
                PropertyChanged?.Invoke(this,
                    new PropertyChangedEventArgs(nameof(DisplayDescription)));
            }
        }
    }

    /// <summary>
    /// All required configurations (battery plan / return) —
    /// empty when the product doesn't require any.
    /// </summary>
    public IReadOnlyList<OrderItemConfigStatusDto> Configurations => Item.Configurations;

    /// <summary>
    /// <c>true</c> when at least one required configuration is missing.
    /// </summary>
    public bool NeedsConfiguration =>
        Item.Configurations.Any(c => c.IsConfigured == false);

    /// <summary>
    /// <c>true</c> when all required product configurations are configured
    /// (e.g. battery plan and return for products that require both).
    /// </summary>
    public bool IsFullyConfigured =>
        Item.Configurations.Count > 0 &&
        Item.Configurations.All(c => c.IsConfigured == true);

    /// <summary>
    /// Show the ⚙ indicator when there is something to flag: at least one
    /// config is still missing, or the product requires a return (configured
    /// or not).
    /// </summary>
    public bool ShowConfigIndicator =>
        Item.Configurations.Any(c => c.IsConfigured == false ||
                                     c.Type == Data.Dto.Orders.Enums.OrderItemConfigTypeEnum.Return);

    /// <summary>
    /// <c>true</c> when any required configuration (battery plan or return)
    /// is still missing — any unconfigured item triggers the alert.
    /// </summary>
    public bool ConfigNeedsAttention =>
        Item.Configurations.Any(c => c.IsConfigured == false);

    /// <summary>
    /// <c>true</c> when the product requires a battery plan configuration.
    /// </summary>
    public bool HasBatteryPlanConfig =>
        Item.Configurations.Any(c => c.Type == Data.Dto.Orders.Enums.OrderItemConfigTypeEnum.BatteryPlan);

    /// <summary>
    /// <c>true</c> when a battery plan configuration has been completed.
    /// </summary>
    public bool BatteryPlanConfigured =>
        Item.Configurations.Any(c =>
            c.Type == Data.Dto.Orders.Enums.OrderItemConfigTypeEnum.BatteryPlan &&
            c.IsConfigured == true);

    /// <summary>
    /// <c>true</c> when the product requires a return configuration.
    /// </summary>
    public bool HasReturnConfig =>
        Item.Configurations.Any(c => c.Type == Data.Dto.Orders.Enums.OrderItemConfigTypeEnum.Return);

    /// <summary>
    /// <c>true</c> when the product requires serial number selection.
    /// </summary>
    public bool IsSerialized => Item.IsSerialized;

    /// <summary>
    /// <c>true</c> when the product is serialized and a serial number has been assigned.
    /// </summary>
    public bool HasSerialNumber => Item.IsSerialized && !string.IsNullOrWhiteSpace(_serialNumber);

    /// <summary>
    /// <c>true</c> when the product is serialized but no serial number has been assigned yet.
    /// Used to show the "needs serial" indicator in the grid.
    /// </summary>
    public bool NeedsSerial => Item.IsSerialized && string.IsNullOrWhiteSpace(_serialNumber);

    /// <summary>
    /// Display text for the serial column: the serial number or "Select serial #".
    /// </summary>
    public string SerialDisplay => HasSerialNumber ? _serialNumber! : "Select serial #";

    /// <summary>
    /// Read-only computed extended price (qty × price × (1 − discount)) for
    /// the per-row Extended column. Recomputed from the latest editable
    /// cell text so the column updates as the operator types; falls back
    /// to the underlying DTO values if a text field can't be parsed yet.
    /// </summary>
    public string ExtendedPriceText
    {
        get
        {
            var qty = decimal.TryParse(_quantityText, out var q) ? q : Item.Quantity;
            var unit = decimal.TryParse(_priceText, out var p) ? p : Item.Price;
            // Each field falls back on its own. Quantity "3", price "10.00" and an unparseable
            // discount over a stored 0.1 give 3 × 10 × 0.9 = 27.00.
            var disc = decimal.TryParse(_discountText, out var d) ? d / 100m : Item.Discount;
            return (qty * unit * (1m - disc)).ToString("0.00");
        }
    }

    public bool IsEditable
    {
        get => _isEditable;
        set => SetField(ref _isEditable, value);
    }

    public string QuantityText
    {
        get => _quantityText;
        set
        {
            if (SetField(ref _quantityText, value))
            {
                // ExtendedPriceText is computed from this text, so it is re-raised on every
                // change.
                RaiseExtendedPrice();
            }
        }
    }

    public string PriceText
    {
        get => _priceText;
        set
        {
            if (SetField(ref _priceText, value))
            {
                RaiseExtendedPrice();
            }
        }
    }

    public string DiscountText
    {
        get => _discountText;
        set
        {
            if (SetField(ref _discountText, value))
            {
                RaiseExtendedPrice();
            }
        }
    }

    public bool IsTaxable
    {
        get => _isTaxable;
        set => SetField(ref _isTaxable, value);
    }

    public string? SerialNumber
    {
        get => _serialNumber;
        set
        {
            // HasSerialNumber, NeedsSerial and SerialDisplay read the field directly, so their
            // change notices are raised here by hand.
            if (SetField(ref _serialNumber, value))
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HasSerialNumber)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(NeedsSerial)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SerialDisplay)));
            }
        }
    }

    /// <summary>
    /// Build a patch carrying only fields the user changed. Returns null
    /// when nothing actually differs from the parsed DTO values, so callers
    /// can skip the round-trip.
    /// </summary>
    public OrderItemPatchRequestDto? BuildPatch()
    {
        var patch = new OrderItemPatchRequestDto();
        var any = false;

        // Decimal equality ignores scale, so "2.0" against a stored 2 is no change. Text that does
        // not parse is left out of the patch without any error, which keeps the stored value.
        if (decimal.TryParse(_quantityText, out var qty) && qty != Item.Quantity)
        {
            patch.Quantity = qty;
            any = true;
        }

        if (decimal.TryParse(_priceText, out var price) && price != Item.Price)
        {
            patch.Price = price;
            any = true;
        }

        if (decimal.TryParse(_discountText, out var discPercent))
        {
            // The comparison is made on the fraction, so "12.5" against a stored 0.125 adds
            // nothing to the patch.
            var fraction = discPercent / 100m;
            if (fraction != Item.Discount)
            {
                patch.Discount = fraction;
                any = true;
            }
        }

        if (_isTaxable != Item.IsTaxable)
        {
            patch.IsTaxable = _isTaxable;
            any = true;
        }

        // A null stored description counts as empty, as in the constructor, so an untouched row
        // never sends a description.
        if (!string.Equals(_descriptionText, Item.Description ?? string.Empty, System.StringComparison.Ordinal))
        {
            patch.Description = _descriptionText;
            any = true;
        }

        // Null and empty serials count as equal. A cleared serial is sent as an empty string.
        if (!string.Equals(_serialNumber ?? string.Empty, Item.SerialNumber ?? string.Empty, System.StringComparison.Ordinal))
        {
            patch.SerialNumber = _serialNumber ?? string.Empty;
            any = true;
        }

        return any ? patch : null;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Returns true only when the value changed, so callers raise dependent properties only in that
    /// case.
    /// </summary>
    private bool SetField<T>(ref T field, T value, [CallerMemberName] string? name = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
        {
            return false;
        }

        field = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        return true;
    }

    private void RaiseExtendedPrice()
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ExtendedPriceText)));
    }
}
