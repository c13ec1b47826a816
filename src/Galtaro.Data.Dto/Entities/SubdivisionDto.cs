/*
 * An immutable record with an id and a required name that implements IHasIntId.
 */
namespace Galtaro.Data.Dto.Entities;


public sealed record SubdivisionDto : IHasIntId
{
    public int Id { get; init; }

    public required string Name { get; init; }

}
