/*
 * Positional record that pairs an EntityPersonDto with a CurrentEntityDto in one value.
 */
namespace Galtaro.Data.Dto.Entities;

public sealed record PersonUpsertResult(EntityPersonDto Person, CurrentEntityDto CurrentEntity);
