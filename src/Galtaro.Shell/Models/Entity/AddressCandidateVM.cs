using System.Collections.Generic;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Models.Entity;

/// <summary>
/// One resolved address candidate. Wraps the <see cref="AddressCandidateDto"/> from the
/// geocoder with the comparison against what the form currently shows and the
/// formatting the Address form binds to.
/// </summary>
public record AddressCandidateVM
{
    /// <param name="dto">The candidate as the geocoder returned it.</param>
    /// <param name="current">The form's current values, for the changed-field highlight
    /// and the change summary.</param>
    public AddressCandidateVM(AddressCandidateDto dto, EntityAddressDto current)
    {
        Dto = dto;
        // Each flag compares trimmed values ignoring case, with null counted as empty, so "main st
        // " against "Main St" is no change.
        StreetChanged = Differs(dto.Street, current.Street);
        CityChanged = Differs(dto.City, current.City);
        StateChanged = Differs(dto.State, current.State);
        PostalCodeChanged = Differs(dto.PostalCode, current.PostalCode);
        // The extension counts toward HasChanges and ChangeSummary but has no Original value, so
        // ChangeDetail gives it no line.
        PostalCodeExtensionChanged = Differs(dto.PostalCodeExtension, current.PostalCodeExtension);
        // Captured once at construction; later edits to the form don't refresh these or the
        // changed flags.
        OriginalStreet = current.Street;
        OriginalCity = current.City;
        OriginalState = current.State;
        OriginalPostalCode = current.PostalCode;
    }

    public AddressCandidateDto Dto { get; }

    public string Street => Dto.Street;
    public string City => Dto.City;
    public string State => Dto.State;
    public string PostalCode => Dto.PostalCode;
    public string PostalCodeExtension => Dto.PostalCodeExtension;
    public string County => Dto.County;
    public string Source => Dto.Source;
    public string FormattedAddress => Dto.FormattedAddress;

    /// <summary>True when this came from keyed completion rather than the address index.</summary>
    public bool IsKeyed => Dto.Source == "Keyed Street/Postal Code";

    // Per-field diffs, for the changed-field highlight on the Address form
    public bool StreetChanged { get; }
    public bool CityChanged { get; }
    public bool StateChanged { get; }
    public bool PostalCodeChanged { get; }
    public bool PostalCodeExtensionChanged { get; }

    // The form's own values, for the "Original → New" change summary
    public string OriginalStreet { get; }
    public string OriginalCity { get; }
    public string OriginalState { get; }
    public string OriginalPostalCode { get; }

    public bool HasChanges => StreetChanged || CityChanged || StateChanged || PostalCodeChanged || PostalCodeExtensionChanged;

    /// <summary>The changed field names in reading order — "Street, City, State" — for the answer card's bold element.</summary>
    public string ChangeSummary
    {
        get
        {
            var changed = new List<string>(5);
            if (StreetChanged) changed.Add("Street");
            if (CityChanged) changed.Add("City");
            if (StateChanged) changed.Add("State");
            if (PostalCodeChanged) changed.Add("Postal code");
            if (PostalCodeExtensionChanged) changed.Add("Postal code extension");
            // Example: street and postal code changed gives "Street, Postal code".
            return changed.Count == 0 ? "No changes" : string.Join(", ", changed);
        }
    }

    /// <summary>One "Original → New" line per changed field, labelled with its own name, for the answer card's tooltip — "Street — Original: A  New: B".</summary>
    public string ChangeDetail
    {
        get
        {
            var lines = new List<string>(5);
            if (StreetChanged) lines.Add($"Street — Original: {OriginalStreet}  New: {Street}");
            if (CityChanged) lines.Add($"City — Original: {OriginalCity}  New: {City}");
            if (StateChanged) lines.Add($"State — Original: {OriginalState}  New: {State}");
            if (PostalCodeChanged) lines.Add($"Postal code — Original: {OriginalPostalCode}  New: {PostalCode}");
            // Two spaces separate Original and New; lines join with a newline for the tooltip.
            return lines.Count == 0 ? string.Empty : string.Join("\n", lines);
        }
    }

    private static bool Differs(string left, string right)
        => !string.Equals((left ?? string.Empty).Trim(), (right ?? string.Empty).Trim(), System.StringComparison.OrdinalIgnoreCase);
}
