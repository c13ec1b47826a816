/*
 * One contact's opt-in record, pairing the contact value and its text type with medium and opt-in
 * status enums.
 */
using Galtaro.Data.Dto.Entities.Enums;

namespace Galtaro.Data.Dto.ConsumerActions.Models;

public record OptInDetailDto
{
    public int Id { get; init; }
    public string Contact { get; init; } = string.Empty;
    public string ContactType { get; init; } = string.Empty;
    public ContactMediumEnum ContactMediumEnum { get; init; }
    public string Notes { get; init; } = string.Empty;
    public OptInStatusEnum optInStatusEnum { get; init; }
}
