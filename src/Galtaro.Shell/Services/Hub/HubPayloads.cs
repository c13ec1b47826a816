/*
 * Immutable records carrying change details: an entity id, an external id with status, or an event
 * with deletion flag.
 */
using Galtaro.Data.Dto.Events;

namespace Galtaro.Shell.Services.Hub;

public record DocumentsChangedPayload(int EntityId);

public record SignatureRequestsChangedPayload(string ExternalId, string Status);

public record EventChangedPayload(int EventId, bool IsDeleted, EventInformationDto Event);
