namespace Galtaro.Data.Dto.Accounting;

/// <summary>
/// Targeted payload pull for a specific set of accounting records.
/// Identified by the records' own IDs rather than by application instance, so a
/// second QBD instance can fetch exactly the records it needs without participating
/// in the workset/lock mechanism.
/// </summary>
public record QuickBooksDesktopPayloadRequestDto(
	int CompanyId,
	IReadOnlyList<int> Ids
);
