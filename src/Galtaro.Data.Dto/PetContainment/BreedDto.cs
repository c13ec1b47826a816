/*
 * Breed lookup row tied to a species through SpecieId, implementing IHasIntId via Id.
 */
using Galtaro.Data.Dto.Shared;

namespace Galtaro.Data.Dto.PetContainment;

public class BreedDto : IHasIntId
{
    public int Id { get; set; }
    public int SpecieId { get; set; }
    public string Name { get; set; } = string.Empty;
}
