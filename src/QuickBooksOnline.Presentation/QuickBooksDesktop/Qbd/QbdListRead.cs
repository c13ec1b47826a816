using Galtaro.Data.Dto.Accounting;

namespace QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd;

/// <summary>
/// Everything read out of the open company file, as one flat list, together with the company
/// name and file path it came from. One read covers one company, so these two are the same for
/// every record in it.
/// </summary>
public sealed record QbdListRead(
    string? CompanyName,
    string? CompanyFilePath,
    IReadOnlyList<AccountingListRecordDto> Records);
