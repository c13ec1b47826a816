namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// A QBO TaxCode with no Galtaro TaxCode mapping (by Code or Name).
/// Returned by the Evaluate endpoint when a QBO TaxCode cannot be matched to any local record.
/// </summary>
/// <param name="QboTaxCodeId">QBO TaxCode Id (from Query service).</param>
/// <param name="QboTaxCodeName">QBO TaxCode Name.</param>
/// <param name="QboDescription">QBO TaxCode Description. Empty string when absent from the API response.</param>
/// <param name="QboTaxCodeActive">Whether the QBO TaxCode is marked as Active in QBO.</param>
/// <param name="QboTaxGroup">Whether the QBO TaxCode is a TaxGroup (contains child TaxRates).</param>
/// <param name="Candidates">
/// Local TaxCode records that are near matches for the QBO TaxCode's Code or Name.
/// Empty list means no near-candidates were found.
/// </param>
public record QboTaxCodeUnmatchedDto(
    string QboTaxCodeId,
    string QboTaxCodeName,
    string QboDescription,
    bool QboTaxCodeActive,
    bool QboTaxGroup,
    IReadOnlyList<QboTaxCodeGaltaroCandidateDto> Candidates);
