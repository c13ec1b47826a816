namespace Galtaro.Data.Dto.Pipelines;

public class PipelineConditionDto
{
    /// <summary>An engine-managed field name, or an opportunity_values key (see <see cref="OpportunityFields"/>).</summary>
    public string Field { get; set; } = string.Empty;
    /// <summary>
    /// Defaults to "=", so a condition without an operator tests equality.
    /// </summary>
    public string Op { get; set; } = "=";
    public string? Value { get; set; }
}
