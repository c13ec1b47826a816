namespace Galtaro.Data.Dto.Accounting;

/// <summary>
/// The outcome of writing one record to QuickBooks Desktop: its transaction id, or the error.
/// </summary>
public record QuickBooksDesktopSyncResultItemDto(QuickBooksDesktopRecordKindEnum Kind, int Id, bool Success, string? TxnId, string? ErrorMessage);
