namespace Galtaro.Data.Dto.Accounting;

/// <summary>
/// The server's acknowledgement of posted QuickBooks Desktop sync results.
/// </summary>
public class QuickBooksDesktopSyncResultsResponseDto
{
}
