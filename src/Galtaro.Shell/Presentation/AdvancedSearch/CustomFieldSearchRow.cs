using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Microsoft.UI.Xaml;
using Galtaro.Data.Dto.Entities.Search;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// Flat server-true projection of <see cref="AdvancedCustomFieldSearchRowDto"/>
/// for the custom-field search result grid. The entity-side ontology is
/// preserved verbatim from the DTO; the view adds local slot-addressed
/// inventory and bounded address-band presentation derived at load-time.
///
/// The six address slots always exist. Each slot shows up to 4 bands:
/// styled street/outside text, plain city, plain state, plain postal.
/// </summary>
[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicProperties)]
public sealed class CustomFieldSearchRow
{
    /// <summary>Number of local address slots.</summary>
    public const int AddressSlotCount = 6;

    /// <summary>
    /// One band holder per slot; the constructor fills every entry so Band0..Band5 are never null,
    /// even when no address slots are chosen.
    /// </summary>
    private readonly SearchBandValue[] _addressBands = new SearchBandValue[AddressSlotCount];

    public AdvancedCustomFieldSearchRowDto Source { get; private init; } = new();

    public CustomFieldSearchRow()
    {
        for (var i = 0; i < AddressSlotCount; i++) _addressBands[i] = new SearchBandValue();
    }

    public SearchBandValue Band0 => _addressBands[0];
    public SearchBandValue Band1 => _addressBands[1];
    public SearchBandValue Band2 => _addressBands[2];
    public SearchBandValue Band3 => _addressBands[3];
    public SearchBandValue Band4 => _addressBands[4];
    public SearchBandValue Band5 => _addressBands[5];

    public int EntityId => Source.EntityId;

    public string Entity => Source.FileAs;

    public string Territory => Source.Territory ?? string.Empty;

    public string County => Source.County ?? string.Empty;

    public string FieldName => Source.FieldName ?? string.Empty;

    public string Value => Source.Value ?? string.Empty;

    public static CustomFieldSearchRow From(AdvancedCustomFieldSearchRowDto dto)
        => From(dto, System.Array.Empty<int>(), System.Array.Empty<GridLength>());

    /// <summary>
    /// Builds the row with its six banded-address slots populated from the
    /// selected singular address-type groups.
    /// </summary>
    public static CustomFieldSearchRow From(
        AdvancedCustomFieldSearchRowDto dto,
        IReadOnlyList<int> addressSlots,
        IReadOnlyList<GridLength> bandWidths)
    {
        var row = new CustomFieldSearchRow { Source = dto };
        // Slots beyond six are ignored; slots with no chosen type keep their empty band.
        for (var s = 0; s < addressSlots.Count && s < AddressSlotCount; s++)
        {
            var typeId = addressSlots[s];
            // Several addresses of the same type stack in the band, one per line, in DTO order.
            var addresses = dto.CustomerAddresses.Where(a => a.AddressTypeId == typeId).ToList();
            var band = row._addressBands[s];
            band.SetValue(0, JoinLines(addresses.Select(AddressFormat.Street)));
            band.SetValue(1, JoinLines(addresses.Select(a => a.City?.Trim() ?? string.Empty)));
            band.SetValue(2, JoinLines(addresses.Select(a => a.State?.Trim() ?? string.Empty)));
            band.SetValue(3, JoinLines(addresses.Select(AddressFormat.PostalCode)));
            // Widths are applied only to populated slots; unused slots keep their default widths.
            band.SetWidths(bandWidths);
        }
        return row;
    }

    public string EntityJumpText => Entity;

    private static string JoinLines(IEnumerable<string> values)
    {
        // Blank and whitespace-only parts are dropped, so an address with no city adds no empty
        // line. Note this means the lines of different bands no longer align by address.
        var nonEmpty = values.Where(v => !string.IsNullOrWhiteSpace(v)).ToList();
        // With no surviving values the result is empty, not a lone newline.
        return nonEmpty.Count == 0 ? string.Empty : string.Join(System.Environment.NewLine, nonEmpty);
    }
}
