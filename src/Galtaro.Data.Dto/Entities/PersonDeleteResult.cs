/*
 * Positional record wrapping a single CurrentEntityDto value.
 */
namespace Galtaro.Data.Dto.Entities;

public sealed record PersonDeleteResult(CurrentEntityDto CurrentEntity);
