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
    // The board's and the admin editor's names for the deal subject that the create dialog calls Sales.
    Opportunity = Sales,
    Opportunities = Sales,
}
