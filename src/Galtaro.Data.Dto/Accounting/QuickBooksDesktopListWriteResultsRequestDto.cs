namespace Galtaro.Data.Dto.Accounting;

/// <summary>What a company's host reports after creating the Lists it was sent: the ids QuickBooks Desktop gave, so the next inventory pull
/// can link a returned Name back to the customer, vendor, or item. Customer and vendor entries are sent only for a side that was missing
/// when QuickBooks Desktop linkage was unavailable; item entries pair with the items sent when inventory is enabled.</summary>
public record QuickBooksDesktopListWriteResultsRequestDto(
    int CompanyId,
    IReadOnlyList<QuickBooksDesktopListWriteResultDto> Results
);
