namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// A local Galtaro TaxCode with no corresponding QBO TaxCode (by Code or Name).
/// Returned by the Evaluate endpoint.
/// </summary>
/// <param name="TaxCodeCompanyId">Galtaro TaxCode.CompanyID.</param>
/// <param name="TaxCodeId">Galtaro TaxCode.ID.</param>
/// <param name="TaxCodeName">Galtaro TaxCode.Name.</param>
/// <param name="TaxCodeCode">Galtaro TaxCode.Code.</param>
/// <param name="Candidates">
/// QBO TaxCode records that are near matches for the Galtaro TaxCode's Code or Name.
/// Empty list when no near-candidates were found.
/// </param>
public record QboTaxCodeGaltaroOnlyDto(
    int TaxCodeCompanyId,
    int TaxCodeId,
    string TaxCodeName,
    string TaxCodeCode,
    IReadOnlyList<QboTaxCodeQboCandidateDto> Candidates);
