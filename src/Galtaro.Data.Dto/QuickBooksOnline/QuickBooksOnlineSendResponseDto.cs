namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// The job a send started, the ids it claimed and the ids another run already holds.
/// </summary>
public record QuickBooksOnlineSendResponseDto(Guid JobId, IReadOnlyList<int> ClaimedIds, IReadOnlyList<int> AlreadyInFlightIds);
