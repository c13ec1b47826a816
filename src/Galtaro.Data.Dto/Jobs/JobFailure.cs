/*
 * One failed entity in a job, with its document number, stage and message.
 */
namespace Galtaro.Data.Dto.Jobs;

public record JobFailure(int EntityId, string DocNumber, string Stage, string Message);
