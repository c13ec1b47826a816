/*
 * Species lookup row with Id and Name, implementing IHasIntId.
 */
using Galtaro.Data.Dto.Shared;

namespace Galtaro.Data.Dto.PetContainment;

public class SpecieDto : IHasIntId
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
