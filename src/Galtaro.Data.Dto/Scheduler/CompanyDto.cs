namespace Galtaro.Data.Dto.Scheduler;

/// <summary>
/// A schedulable company. Name is the entity's display name.
/// </summary>
public class CompanyDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// The company's shortname; null until one is set.
    /// </summary>
    public string? ShortName { get; set; }
}
