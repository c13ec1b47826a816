/*
 * Request to set opt-in statuses for one entity's contacts, each given as a contact id and a
 * numeric status id.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.ConsumerActions.Models;

public record OptInUpdateRequestDto
{
    public int EntityId { get; init; }
    public IReadOnlyList<OptInContactUpdateDto> Contacts { get; init; } = Array.Empty<OptInContactUpdateDto>();
}

public record OptInContactUpdateDto
{
    public int ContactId { get; init; }
    public int OptInStatusId { get; init; }
}
