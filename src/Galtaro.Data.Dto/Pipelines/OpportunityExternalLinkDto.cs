/*
 * Pairs an opportunity with one external provider's identifier; both strings default empty.
 */
namespace Galtaro.Data.Dto.Pipelines;

public class OpportunityExternalLinkDto
{
    public string Provider { get; set; } = string.Empty;
    public string ExternalId { get; set; } = string.Empty;
}
