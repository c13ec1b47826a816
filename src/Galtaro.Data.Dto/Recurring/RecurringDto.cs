/*
 * Carries one recurring setup of an entity: its start, end and next dates, its repeat frequency
 * and type, its status and action, and flags with matching optional configs for the order, payment
 * and event it makes.
 */
using Galtaro.Data.Dto.Recurring.Enums;

namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// A recurring setup of an entity: when it repeats and the order, payment and event it makes.
/// </summary>
public class RecurringDto
{
    public int RecurringId { get; set; }
    public int EntityId { get; set; }
    public int CompanyId { get; set; }
    public DateOnly StartDate { get; set; }
    public DateOnly? EndDate { get; set; }
    public DateOnly? NextDate { get; set; }
    public int Frequency { get; set; }
    public int FrequencyTypeId { get; set; }
    public string? FrequencyTypeName { get; set; }
    public string? Note { get; set; }
    public RecurringStatus Status { get; set; }
    public RecurringActionType ActionType { get; set; }
    public bool HasOrder { get; set; }
    public bool HasPayment { get; set; }
    public bool HasEvent { get; set; }
    public RecurringOrderConfigDto? OrderConfig { get; set; }
    public RecurringPaymentConfigDto? PaymentConfig { get; set; }
    public RecurringEventConfigDto? EventConfig { get; set; }
    public bool RemoveEvent { get; set; }
    /// <summary>
    /// History starts as an empty list rather than null, so it can be enumerated without a null
    /// check.
    /// </summary>
    public List<RecurringHistoryDto> History { get; set; } = new();
}
