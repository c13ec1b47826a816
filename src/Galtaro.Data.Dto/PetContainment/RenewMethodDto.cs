/*
 * Id and name lookup row for a battery plan renew method.
 */
using Galtaro.Data.Dto.Shared;

namespace Galtaro.Data.Dto.PetContainment;

public class RenewMethodDto : IHasIntId
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
