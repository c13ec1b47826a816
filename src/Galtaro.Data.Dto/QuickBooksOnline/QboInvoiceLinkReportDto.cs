namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Result of the read-only diagnostic.
/// </summary>
public record QboInvoiceLinkReportDto(
    int CompanyId,
    int Candidates,
    int Verified,
    bool Truncated,
    int Healthy,
    int NotAnInvoice,
    int DifferentCustomer,
    IReadOnlyList<QboInvoiceLinkRowDto> Problems
);
