/*
 * Record pairing a tracking session key with an entity id for an automatic stop.
 */
namespace Galtaro.Data.Dto.Location;

public record LocationAutoStopPayload(Guid SessionKey, int EntityId);
