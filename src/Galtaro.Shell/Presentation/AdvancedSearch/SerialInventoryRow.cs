/*
 * Wraps two kinds of search DTO as grid rows: one serial in stock, and one transaction that serial
 * took part in. Each row keeps its DTO in Source and reads most columns from it on demand, pairing
 * display text with the raw value where one exists. The From and From_ factories take a callback
 * that maps a type name and an id to readable text. They use it to fill the location and route
 * fields once, at construction.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;
using Uno.Toolkit.UI;
using WinUI.TableView;
using Galtaro.Api.Client;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Search;
using Galtaro.Data.Dto.Orders.Enums;
using Galtaro.Data.Dto.Products.Enums;
using Galtaro.Data.Dto.Products.Search;
using Galtaro.Shell.Models;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// One serial in stock mode, shaped for the results grid with readable text for
/// each field.
/// </summary>
[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicProperties)]
public sealed class SerialInventoryRow
{
    public AdvancedSerialInventoryRowDto Source { get; private init; } = new();

    public string SerialNumber => Source.SerialNumber;

    /// <summary>
    /// Trims SKU and description, drops null or blank parts, then joins the rest with an em dash. "
    /// A1 " with no description gives "A1", and two blank parts give an empty string.
    /// </summary>
    public string Product => string.Join(" — ", new[] { Source.Sku?.Trim(), Source.ProductDescription?.Trim() }.Where(s => !string.IsNullOrWhiteSpace(s)));

    /// <summary>
    /// Set once by From through the callback, so later reads do no lookup.
    /// </summary>
    public string Location { get; private set; } = string.Empty;

    public string InUse => Source.IsUsed ? "Yes" : "No";

    /// <summary>
    /// "g" is the culture's short date plus short time.
    /// </summary>
    public string Created => Source.CreateTime.ToString("g", CultureInfo.CurrentCulture);

    public DateTime CreatedValue => Source.CreateTime;

    public static SerialInventoryRow From(AdvancedSerialInventoryRowDto dto, Func<string, int, string> resolveName) => new()
    {
        Source = dto,
        Location = resolveName(nameof(InventoryLocationDto), dto.InventoryLocationId),
    };
}

/// <summary>
/// One transaction a serial took part in — where it went, when, who with, and the
/// cost and price it carried there.
/// </summary>
[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicProperties)]
public sealed class SerialTransactionRow
{
    public AdvancedSerialTransactionRowDto Source { get; private init; } = new();

    /// <summary>
    /// Empty when no date is posted; otherwise the culture's short date.
    /// </summary>
    public string DatePosted => Source.DatePosted is { } date ? date.ToString("d", CultureInfo.CurrentCulture) : string.Empty;

    /// <summary>
    /// Turns the date into midnight of that day, or null.
    /// </summary>
    public DateTime? DatePostedValue => Source.DatePosted?.ToDateTime(TimeOnly.MinValue);

    public string Sku => Source.Sku ?? string.Empty;

    public string SerialNumber => Source.SerialNumber ?? string.Empty;

    /// <summary>
    /// "0.##" drops trailing zeros and rounds to two places: 3 gives "3", 2.5 gives "2.5", 1.257
    /// gives "1.26".
    /// </summary>
    public string Quantity => Source.Quantity.ToString("0.##", CultureInfo.CurrentCulture);

    public decimal QuantityValue => Source.Quantity;

    /// <summary>
    /// Returns add " (return)" to the order type name, so "Repair" becomes "Repair (return)". Any
    /// source not listed falls through to "Inventory move".
    /// </summary>
    public string Type => Source.Source switch
    {
        AdvancedSerialTransactionSourceEnum.Sale => Source.OrderTypeName ?? "Sale",
        AdvancedSerialTransactionSourceEnum.Return => string.IsNullOrWhiteSpace(Source.OrderTypeName) ? "Return" : Source.OrderTypeName + " (return)",
        AdvancedSerialTransactionSourceEnum.Override => "Post override",
        AdvancedSerialTransactionSourceEnum.PurchaseOrderReceipt => "PO receipt",
        _ => "Inventory move",
    };

    public string Customer => Source.CustomerName ?? string.Empty;

    /// <summary>
    /// The transaction's own reference: the order, the move, or the PO and packing
    /// slip the receipt came off.
    /// </summary>
    public string Reference { get; private set; } = string.Empty;

    public string From { get; private set; } = string.Empty;

    public string To { get; private set; } = string.Empty;

    public string Cost => Source.Cost is { } cost ? cost.ToString("N2", CultureInfo.CurrentCulture) : string.Empty;

    public decimal? CostValue => Source.Cost;

    public string Price => Source.Price is { } price ? price.ToString("N2", CultureInfo.CurrentCulture) : string.Empty;

    public decimal? PriceValue => Source.Price;

    /// <summary>
    /// Three-state: "Yes" or "No" when the flag is set, and empty when it is null.
    /// </summary>
    public string Posted => Source.IsPosted is { } posted ? posted ? "Yes" : "No" : string.Empty;

    public string Details => Source.Description ?? string.Empty;

    /// <summary>
    /// The order the row's link jumps to, and whether the link is there at all.
    /// </summary>
    public int OrderId => Source.OrderId;

    public int EntityId => Source.EntityId;

    public string OrderJumpText => Reference;

    /// <summary>
    /// Both ids must be positive; a zero or negative in either one collapses the link.
    /// </summary>
    public Visibility OrderJumpVisibility =>
        Source.OrderId > 0 && Source.EntityId > 0 ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// Reference depends on the source, e.g. PO 12 with slip 3 gives "PO #12 · Slip #3", and any
    /// source other than move or receipt gives "Order #id". From prefers FromDescription text,
    /// while To always goes through the callback.
    /// </summary>
    public static SerialTransactionRow From_(AdvancedSerialTransactionRowDto dto, Func<string, int, string> resolveName) => new()
    {
        Source = dto,
        Reference = dto.Source switch
        {
            AdvancedSerialTransactionSourceEnum.InventoryMove => $"Move #{dto.InventoryMoveId}",
            AdvancedSerialTransactionSourceEnum.PurchaseOrderReceipt => $"PO #{dto.PurchaseOrderId} · Slip #{dto.PackingSlipId}",
            _ => $"Order #{dto.OrderId}",
        },
        From = !string.IsNullOrWhiteSpace(dto.FromDescription) ? dto.FromDescription : resolveName(nameof(InventoryLocationDto), dto.FromLocationId),
        To = resolveName(nameof(InventoryLocationDto), dto.ToLocationId),
    };
}
