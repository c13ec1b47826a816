namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Input for a single invoice-link diagnostic request.
/// </summary>
public record QboInvoiceLinkReportRequestDto(
    int CompanyId,
    DateTime? SentBeforeUtc = null,
    DateTime? SentAfterUtc = null,
    int MaxToVerify = 500,
    DateTime? FramedSince = null
);
