namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// Creates or updates an opportunity keyed by an external provider's identifier.
/// </summary>
public class OpportunityExternalUpsertDto
{
    /// <summary>
    /// Provider plus ExternalId is the key; both default to empty strings rather than null.
    /// </summary>
    public string Provider { get; set; } = string.Empty;
    public string ExternalId { get; set; } = string.Empty;
    public int EntityId { get; set; }
    public int PipelineId { get; set; }
    public string Name { get; set; } = string.Empty;
    public decimal? Value { get; set; }
    public string? Source { get; set; }
}
