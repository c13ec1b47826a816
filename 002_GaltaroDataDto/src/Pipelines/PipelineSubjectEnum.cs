namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// What a pipeline moves through its stages.
/// </summary>
public enum PipelineSubjectEnum
{
    Customer,
    Activity,
    Appointment,
    Order,
    Orders,
    Sales,
    Opportunity,
    Opportunities,
}
