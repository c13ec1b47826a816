namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// The milestones a lead provider is told about as an opportunity moves (acknowledged, contacted,
/// appointment, quote, sale, install); sent and stored by name.
/// </summary>
public enum ProviderMilestoneEnum
{
    Acknowledged,
    ContactAttempted,
    AppointmentScheduled,
    AppointmentConducted,
    Cancelled,
    Quoted,
    Sold,
    InstallScheduled,
    InstallCompleted,
}
