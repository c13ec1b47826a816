namespace Galtaro.Data.Dto.Entities;

/// <summary>
/// The fields an entity intake compares when looking for an existing entity.
/// </summary>
public class EntityMatchProperties
{
}
