namespace Galtaro.Data.Dto.Accounting;

/// <summary>
/// The results of a QuickBooks Desktop sync, posted back to the server.
/// </summary>
public record QuickBooksDesktopSyncResultsRequestDto(int CompanyId, IReadOnlyList<QuickBooksDesktopSyncResultItemDto> Results);
