/*
 * Gives each trigger kind its own value in declaration order, starting at zero; unlike the subject
 * and action enums, it declares no alias members.
 */
namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// What moves an item to a pipeline stage.
/// </summary>
public enum PipelineTriggerTypeEnum
{
    /// <summary>
    /// Manual is 0, so an unset field of this type reads as Manual.
    /// </summary>
    Manual,
    MovedByHand,
    User,
    Schedule,
    DwellTime,
    TimeInStage,
    Duration,
    DateApproaching,
    NextDateDue,
    NextBatteryStressTestDateDue,
    PastDue,
    QueueOutcome,
    Work,
    Form,
    FormSubmitted,
    DocumentSigned,
    JobTicket,
    JobTicketPaid,
    OrderPosted,
    PaymentReceived,
    ExternalStatus,
    Arrived,
    AppointmentChanged,
    AppointmentCompleted,
    AppointmentNoShow,
    BatteryAlertCreated,
    EventAppointmentMoved,
    EventAppointmentStatus,
    EventEquipmentServiced,
    EventExternalStatus,
    EventPlanRenewed,
    EventTechDeparting,
    EventTimeInStage,
    /// <summary>
    /// New kinds go after this one, because inserting earlier would shift the number of every later
    /// member.
    /// </summary>
    EventTimeRelativeToAppointment,
}
