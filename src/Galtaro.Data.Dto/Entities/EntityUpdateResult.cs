/*
 * Positional record that returns an EntityDto and a CurrentEntityDto together as one value.
 */
namespace Galtaro.Data.Dto.Entities;

public sealed record EntityUpdateResult(EntityDto Entity, CurrentEntityDto CurrentEntity);
