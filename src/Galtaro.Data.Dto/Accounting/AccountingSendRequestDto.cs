namespace Galtaro.Data.Dto.Accounting;

/// <summary>
/// Request payload for export/send operations. AppInstanceId is optional — providers that
/// require it (desktop apps) must supply a value; cloud/middleware providers may omit it.
/// </summary>
public record AccountingSendRequestDto(
	int CompanyId,
	IReadOnlyList<int> Ids,
	Guid? AppInstanceId = default
);
