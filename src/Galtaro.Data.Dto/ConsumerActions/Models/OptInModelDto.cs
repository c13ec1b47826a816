/*
 * Lists an entity's opt-in contacts; the optional Company is set by initializer, not by the
 * constructor.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.ConsumerActions.Models;

public record OptInModelDto(
    int EntityId,
    string ConsumerName,
    IReadOnlyList<OptInDetailDto> Contacts)
{
    public OptInCompanyDto? Company
    {
        get; init;
    }
}
