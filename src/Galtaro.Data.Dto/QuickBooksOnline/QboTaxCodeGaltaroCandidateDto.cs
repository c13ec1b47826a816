namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// A potential Galtaro TaxCode match for a QBO TaxCode that could not be matched exactly.
/// Presented to the operator for manual resolution.
/// </summary>
/// <param name="TaxCodeCompanyId">Galtaro TaxCode.CompanyID.</param>
/// <param name="TaxCodeId">Galtaro TaxCode.ID.</param>
/// <param name="TaxCodeName">Galtaro TaxCode.Name.</param>
/// <param name="Rank">Match strength of this candidate.</param>
public record QboTaxCodeGaltaroCandidateDto(
    int TaxCodeCompanyId,
    int TaxCodeId,
    string TaxCodeName,
    QboTaxCodeMatchRank Rank);
