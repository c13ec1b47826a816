namespace Galtaro.Data.Dto.MessageTemplates;

/// <summary>
/// The send contexts a template offers slots for; see TemplateSendContextGraph for how they derive.
/// </summary>
[Flags]
public enum TemplateSendContexts
{
    None = 0,
    Entity = 1 << 0,
    Customer = 1 << 1,
    Event = 1 << 2,
    Appointment = 1 << 3,
    Order = 1 << 4,
    Sale = 1 << 5,
    Payment = 1 << 6,
    Delivery = 1 << 7,
    Lead = 1 << 8,
    CrmSend = 1 << 9,
    ActionQueue = 1 << 10,
    WorkflowFulfillment = 1 << 11,
    WorkflowRequest = 1 << 12,
    Traversal = 1 << 13,
}
