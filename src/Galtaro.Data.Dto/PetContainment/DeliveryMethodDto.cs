namespace Galtaro.Data.Dto.PetContainment;

/// <summary>
/// How a battery reaches the customer (lookup).
/// </summary>
public class DeliveryMethodDto : IHasIntId
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
