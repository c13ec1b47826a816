/*
 * Builds bindable grid rows from purchase-order item and packing-slip item DTOs, with preformatted
 * quantity, price, extended and serial text. One of two factory methods builds each row and
 * decides which columns and buttons it shows. The tree builder fills Children after a row is
 * created. ComponentSummary flattens that subtree with depths, and PurchaseOrderComponentLine
 * turns each depth into a left margin. Toggling IsExpanded also announces the two visibility flags
 * that depend on it.
 */
using Microsoft.UI.Xaml;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtaro.Data.Dto.PurchaseOrders;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

public sealed class PurchaseOrderLineRow : INotifyPropertyChanged
{
    /// <summary>
    /// Filled by PurchaseOrderLineTreeBuilder after the row exists, so HasChildren and the
    /// Show*Components flags read false until then.
    /// </summary>
    public List<PurchaseOrderLineRow> Children { get; } = new();

    /// <summary>
    /// Rows start expanded, so a parent with children shows its expanded component view until it is
    /// collapsed.
    /// </summary>
    private bool _isExpanded = true;

    /// <summary>
    /// Raw source DTO — kept for edit/delete callbacks.
    /// </summary>
    public PurchaseOrderItemDto? Item { get; private init; }

    public PurchaseOrderPackingSlipItemDto? SlipItem { get; private init; }

    public int Id { get; private init; }

    /// <summary>
    /// Child lines' parent ids are matched against this key: item rows use their own Id,
    /// packing-slip rows the id of the purchase-order item they belong to.
    /// </summary>
    public int TreeKey { get; private init; }

    public string QuantityDisplay { get; private set; } = string.Empty;

    public string ReceivedDisplay { get; private set; } = string.Empty;

    public string PendingDisplay { get; private set; } = string.Empty;

    public string PriceDisplay { get; private set; } = string.Empty;

    public string ExtendedDisplay { get; private set; } = string.Empty;

    public bool HasChildren => Children.Count > 0;

    public bool IsExpanded
    {
        get => _isExpanded;
        set
        {
            // SetField has already raised the IsExpanded notification; an unchanged value returns
            // early so the dependent flags are not re-announced.
            if (!SetField(ref _isExpanded, value))
                return;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ShowCompressedComponents)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ShowExpandedComponents)));
        }
    }

    public bool ShowCompressedComponents => HasChildren && !_isExpanded;

    public bool ShowExpandedComponents => HasChildren && _isExpanded;

    /// <summary>
    /// Depth-first walk of the whole subtree, each parent before its children, building a new list
    /// on every read; a row with child A whose child is B yields A at depth 0, then B at depth 1.
    /// </summary>
    public IReadOnlyList<PurchaseOrderComponentLine> ComponentSummary
    {
        get
        {
            var list = new List<PurchaseOrderComponentLine>();
            void Walk(PurchaseOrderLineRow node, int depth)
            {
                foreach (var child in node.Children)
                {
                    list.Add(new PurchaseOrderComponentLine(child, depth));
                    Walk(child, depth + 1);
                }
            }
            Walk(this, 0);
            return list;
        }
    }
    public string ProductDisplay { get; }

    public bool ShowReceivedPending { get; private set; }

    public bool ShowDelete { get; private set; }

    public bool AllowEdit => Item is not null || SlipItem is not null;

    public bool IsEditable { get; private init; }

    /// <summary>Packing-slip rows: show Serials button.</summary>
    public bool ShowSerialsButton { get; private set; }

    /// <summary>Packing-slip rows: Serials button enabled.</summary>
    public bool IsSerialEntryEnabled { get; private set; }

    public decimal RequiredQuantity { get; private set; }

    public List<string> Serials { get; private set; } = new();
    public string SerialsCountDisplay { get; private set; } = string.Empty;

    public bool HasSerials { get; private set; }

    /// <summary>
    /// The serial strip is visible when there are serials or
    /// the Serials button is shown.
    /// </summary>
    public bool ShowSerialRow => HasSerials || ShowSerialsButton;

    public string SerialsDisplay { get; private set; } = string.Empty;

    private PurchaseOrderLineRow(string productDisplay)
    {
        ProductDisplay = productDisplay;
    }

    public static PurchaseOrderLineRow ForPurchaseOrderItem(
        PurchaseOrderItemDto dto,
        bool isEditable)
    {
        // Name falls back from product description to SKU to the line's own description, ending in
        // text such as "Product 42" when all of them are null.
        var name = dto.Product?.Description
                   ?? dto.Product?.SKU
                   ?? dto.Description
                   ?? $"Product {dto.ProductId}";
        var row = new PurchaseOrderLineRow(name)
        {
            Item = dto,
            IsEditable = isEditable,
            Id = dto.Id,
            TreeKey = dto.Id
        };
        // "0.##" keeps at most two decimals and drops trailing zeros: 3 shows as "3", 2.5 as
        // "2.5", 1.234 as "1.23".
        row.QuantityDisplay = dto.Quantity.ToString("0.##");
        row.ReceivedDisplay = dto.ReceivedQuantity.ToString("0.##");
        row.PendingDisplay = dto.PendingQuantity.ToString("0.##");
        row.PriceDisplay = dto.Price.ToString("C");
        // Discount is a fraction: quantity 2 at price 10 with discount 0.25 gives 2 × 10 × 0.75 =
        // 15, formatted as currency.
        row.ExtendedDisplay = (dto.Quantity * dto.Price * (1 - dto.Discount)).ToString("C");
        row.ShowReceivedPending = true;
        row.ShowDelete = isEditable;
        row.Serials = dto.Serials;
        row.SerialsDisplay = dto.Serials != null && dto.Serials.Count > 0 ? "S/N: " + string.Join(", ", dto.Serials) : string.Empty;
        row.HasSerials = dto.Serials != null && dto.Serials.Count > 0;

        return row;
    }

    public static PurchaseOrderLineRow ForPackingSlipItem(
        PurchaseOrderPackingSlipItemDto dto,
        bool isEditable)
    {
        var name = dto.Product?.Description
                   ?? dto.Product?.SKU
                   ?? dto.Description
                   ?? $"Product {dto.ProductId}";
        var row = new PurchaseOrderLineRow(name)
        {
            SlipItem = dto,
            IsEditable = isEditable,
            Id = dto.Id,
            TreeKey = dto.PurchaseOrderItemId
        };
        row.QuantityDisplay = dto.Quantity.ToString("0.##");
        row.PriceDisplay = dto.Price.ToString("C");
        row.ExtendedDisplay = (dto.Quantity * dto.Price * (1 - dto.Discount)).ToString("C");
        row.ShowReceivedPending = false;
        // Slip rows hide received and pending values and show the Serials button only for
        // serialized products. The button is enabled only when the row is editable.
        row.ShowSerialsButton = dto.IsSerialized;
        row.IsSerialEntryEnabled = isEditable;
        row.RequiredQuantity = dto.Quantity;
        row.Serials = dto.Serials;
        row.SerialsDisplay = dto.Serials != null && dto.Serials.Count > 0 ? "S/N: " + string.Join(", ", dto.Serials) : string.Empty;
        row.HasSerials = dto.Serials != null && dto.Serials.Count > 0;
        // Counts serials against the slip quantity, reading a null list as zero: 2 serials on a
        // quantity of 3 reads "Serials (2/3)".
        row.SerialsCountDisplay = $"Serials ({dto.Serials?.Count ?? 0}/{dto.Quantity:0.##})";

        return row;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Stores the value and raises PropertyChanged for the calling property's name only when the
    /// value differs, returning whether it changed.
    /// </summary>
    private bool SetField<T>(ref T field, T value, [CallerMemberName] string? name = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
            return false;
        field = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        return true;
    }
}

/// <summary>
/// A nested child row with its depth, for indented display under a parent row.
/// </summary>
public sealed class PurchaseOrderComponentLine
{
    private const double IndentStep = 16;

    public PurchaseOrderComponentLine(PurchaseOrderLineRow row, int depth)
    {
        Row = row;
        Depth = depth;
    }

    public PurchaseOrderLineRow Row { get; }

    public int Depth { get; }

    /// <summary>
    /// Each depth level indents 16 units on the left only: depth 0 has no indent, depth 2 gets 32.
    /// </summary>
    public Thickness IndentMargin => new(Depth * IndentStep, 0, 0, 0);
}
