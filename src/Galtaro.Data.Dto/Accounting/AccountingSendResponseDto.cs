/*
 * Reports a send's result: a job id that may be null, claimed ids, ids already in flight, and
 * reasons keyed by id, which default to null when omitted.
 */
namespace Galtaro.Data.Dto.Accounting;

public record AccountingSendResponseDto(
    Guid? JobId,
    IReadOnlyList<int> ClaimedIds,
    IReadOnlyList<int> AlreadyInFlightIds,
    IReadOnlyDictionary<int, string>? NotSentReasons = null);
