using System;

namespace Galtaro.Data.Dto.Orders.Fulfillment;

/// <summary>
/// One row of the tenant's fulfillment-status vocabulary.
/// </summary>
public class OrderFulfillmentStatusDto : IHasIntId
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; }
    public int SortOrder { get; set; }
    public int Color { get; set; }
    public bool IsDefault { get; set; }
    /// <summary>
    /// Defaults to Pending, so a row created or read without a kind is Pending.
    /// </summary>
    public OrderFulfillmentStatusKindEnum Kind { get; set; } = OrderFulfillmentStatusKindEnum.Pending;
}

/// <summary>
/// One entry in an order's audit trail.
/// </summary>
public class OrderFulfillmentStatusHistoryDto
{
    public int Id { get; set; }        
    /// <summary>
    /// Either end of a transition may be null, and each Id has its Name carried beside it in the
    /// same entry.
    /// </summary>
    public int? FromStatusId { get; set; }     
    public string FromStatusName { get; set; }     
    public int? ToStatusId { get; set; }       
    public string ToStatusName { get; set; }       
    public string Note { get; set; }
    public OrderFulfillmentSourceEnum Source { get; set; }
    public string ActionQueueName { get; set; }
    public DateTime CreateTime { get; set; }
    public int CreateUserId { get; set; }
    public string UserName { get; set; }          
}

/// <summary>
/// Body for a manual status change / note. A non-null
/// <see cref="FulfillmentStatusId"/> changes the state; null keeps the current
/// state and just records the note.
/// </summary>
public class OrderFulfillmentStatusChangeRequestDto
{
    public int? FulfillmentStatusId { get; set; }
    public string Note { get; set; }
}
