/*
 * Id and name lookup row for pet gender, implementing IHasIntId.
 */
using Galtaro.Data.Dto.Shared;

namespace Galtaro.Data.Dto.PetContainment;

public class GenderDto : IHasIntId
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
