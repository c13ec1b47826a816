namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Encodes an operator decision linking a specific Galtaro TaxCode (by CompanyID) to
/// a specific QBO TaxCode (by QBO Id, from Query service).
/// </summary>
/// <param name="TaxCodeCompanyId">Galtaro TaxCode.CompanyID.</param>
/// <param name="QboTaxCodeId">QBO TaxCode Id (from Query service).</param>
public record QboTaxCodeMatchResolutionDto(
    int TaxCodeCompanyId,
    string QboTaxCodeId);
