namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// A milestone a stage move reports back to the provider a lead came from; stored by member name.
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
