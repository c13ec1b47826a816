namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// A send run: the records, the app instance that follows it, the stages to run (null = all) and the item scope.
/// </summary>
public record QuickBooksOnlineSendRequestDto(int CompanyId, IReadOnlyList<int> Ids, Guid? AppInstanceId = null, IReadOnlyList<byte>? Stages = null, IReadOnlyList<int>? ItemIds = null, IReadOnlyList<int>? BackdatedItemIds = null);
