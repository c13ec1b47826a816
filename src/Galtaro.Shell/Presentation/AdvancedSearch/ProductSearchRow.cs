/*
 * Turns one product search result into a grid row that offers display text next to the raw values.
 * The static From method does all the building: it sets Source, turns the customer's tag ids into
 * names through a resolver the caller passes in, and fills up to six address bands, one for each
 * requested address type id. Each filled band holds four columns: street, city, state and postal
 * code. Dates, quantity and price are formatted with the current culture. All other properties
 * read Source when they are accessed, so they always reflect the DTO the row was built from.
 */
using Microsoft.UI.Xaml;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Products.Search;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// One row of the Product tab's grid.
///
/// Customer name, territory, county and the address/tags "bands" come
/// from the product search row itself.
/// </summary>
[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicProperties)]
public sealed class ProductSearchRow
{
    /// <summary>
    /// Number of customer address bands a row carries.
    ///
    /// Address types beyond this count have no slot and are not shown.
    /// </summary>
    public const int AddressSlotCount = 6;

    /// <summary>
    /// Indexed by slot position, not by address type id. The address type for each slot comes from
    /// the caller's addressSlots list.
    /// </summary>
    private readonly SearchBandValue[] _addressBands = new SearchBandValue[AddressSlotCount];

    public AdvancedProductSearchRowDto Source { get; private init; } = new AdvancedProductSearchRowDto();

    public ProductSearchRow()
    {
        // Every slot gets a band up front, so Band0 to Band5 are never null, even for rows built
        // with fewer slots or none.
        for (var slot = 0; slot < AddressSlotCount; slot++)
        {
            _addressBands[slot] = new SearchBandValue();
        }
    }

    /// <summary>Address-type bands in slot order (0..<see cref="AddressSlotCount"/>).</summary>
    public SearchBandValue Band0 => _addressBands[0];
    public SearchBandValue Band1 => _addressBands[1];
    public SearchBandValue Band2 => _addressBands[2];
    public SearchBandValue Band3 => _addressBands[3];
    public SearchBandValue Band4 => _addressBands[4];
    public SearchBandValue Band5 => _addressBands[5];

    public string TagsDisplay { get; private set; } = string.Empty;

    /// <summary>
    /// Summary key — first tag only, or empty.
    /// </summary>
    public string Tags { get; private set; } = string.Empty;

    public int EntityId => Source.CustomerEntityId;

    public string Customer => Source.CustomerFileAs;

    public string Territory => Source.CustomerTerritory ?? string.Empty;

    public string County => Source.CustomerCounty ?? string.Empty;

    public int OrderId => Source.OrderId;

    /// <summary>
    /// Display form of the order id, for example 1234 becomes "#1234". OrderNumberValue keeps the
    /// plain integer.
    /// </summary>
    public string OrderNumber => $"#{Source.OrderId}";

    public int OrderNumberValue => Source.OrderId;

    public string OrderDate => FormatDate(Source.OrderDate);

    /// <summary>
    /// A date-only value becomes midnight of that day, and a missing date stays null.
    /// </summary>
    public DateTime? OrderDateValue => ToDateTime(Source.OrderDate);

    public string InstalledDate => FormatDate(Source.InstalledDate);

    public DateTime? InstalledDateValue => ToDateTime(Source.InstalledDate);

    /// <summary>
    /// Trims both parts and drops blank ones before joining. For example, " AB1 " with a null
    /// description gives "AB1", and "AB1" with "Widget" gives "AB1 — Widget".
    /// </summary>
    public string Product => string.Join(" — ", new[] { Source.Sku?.Trim(), Source.ProductDescription?.Trim() }
        .Where(s => !string.IsNullOrWhiteSpace(s)));

    public string SerialNumber => Source.SerialNumber ?? string.Empty;

    /// <summary>
    /// Shows at most two decimals and no trailing zeros, so 3 gives "3" and 2.50 gives "2.5".
    /// </summary>
    public string Quantity => Source.Quantity.ToString("0.##", CultureInfo.CurrentCulture);

    public decimal QuantityValue => Source.Quantity;

    public string Price => Money(Source.Price);

    public decimal PriceValue => Source.Price;

    /// <summary>Projection without address bands.</summary>
    public static ProductSearchRow From(AdvancedProductSearchRowDto dto, Func<string, int, string> resolveName)
        => From(dto, Array.Empty<int>(), Array.Empty<GridLength>(), resolveName);

    /// <summary>Projection for the grid/banner — caps at <see cref="AddressSlotCount"/> address bands.</summary>
    public static ProductSearchRow From(
        AdvancedProductSearchRowDto dto,
        IReadOnlyList<int> addressSlots,
        IReadOnlyList<GridLength> bandWidths,
        Func<string, int, string> resolveName)
    {
        // Source has a private init, so it can only be set here, inside the class's own factory.
        var row = new ProductSearchRow { Source = dto };

        // Names that resolve to blank are dropped, so the first tag kept in Tags is the first
        // non-blank name in id order.
        var tags = dto.CustomerTagIds
            .Select(id => resolveName("EntityTagDto", id))
            .Where(s => !string.IsNullOrWhiteSpace(s))
            .ToList();
        (row.TagsDisplay, row.Tags) = Join(tags);

        // Stops at whichever limit comes first. With 8 slot ids only bands 0 to 5 are filled. With
        // 2, bands 2 to 5 keep their default values.
        for (var slot = 0; slot < addressSlots.Count && slot < AddressSlotCount; slot++)
        {
            var typeId = addressSlots[slot];
            // A customer can have several addresses of one type. Each column then lists them on
            // separate lines, in the same order in every column.
            var addresses = dto.CustomerAddresses
                .Where(a => a.AddressTypeId == typeId)
                .ToList();

            var band = row._addressBands[slot];
            band.SetValue(0, JoinLines(addresses.Select(AddressFormat.Street)));
            band.SetValue(1, JoinLines(addresses.Select(a => a.City?.Trim() ?? string.Empty)));
            band.SetValue(2, JoinLines(addresses.Select(a => a.State?.Trim() ?? string.Empty)));
            band.SetValue(3, JoinLines(addresses.Select(AddressFormat.PostalCode)));
            // The same width list is passed to every filled band.
            band.SetWidths(bandWidths);
        }

        return row;
    }

    private static string FormatDate(DateOnly? d)
        => d is { } date ? date.ToString("d", CultureInfo.CurrentCulture) : string.Empty;

    private static DateTime? ToDateTime(DateOnly? d)
        => d is { } date ? date.ToDateTime(TimeOnly.MinValue) : null;

    private static string Money(decimal v) => v.ToString("C2", CultureInfo.CurrentCulture);

    /// <summary>Multi-tag as NL-joined display and first-value export key.</summary>
    private static (string Display, string Export) Join(IReadOnlyList<string> values)
        => values.Count == 0
            ? (string.Empty, string.Empty)
            : (string.Join(Environment.NewLine, values), values[0]);

    public string EntityJumpText => Customer;

    public string OrderJumpText => OrderNumber;

    public string Upseller => Source.Upseller ?? string.Empty;

    /// <summary>
    /// Skips blank entries. The lines of one column can then stop matching the lines of another,
    /// for example when only the second address has a city.
    /// </summary>
    private static string JoinLines(IEnumerable<string> values)
    {
        var present = values.Where(v => !string.IsNullOrWhiteSpace(v)).ToList();
        return present.Count == 0 ? string.Empty : string.Join(Environment.NewLine, present);
    }
}
