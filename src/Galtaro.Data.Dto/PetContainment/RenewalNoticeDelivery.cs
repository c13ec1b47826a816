namespace Galtaro.Data.Dto.PetContainment;

/// <summary>
/// Delivery state of a sent renewal notice.
/// </summary>
public enum RenewalNoticeDelivery
{
    Pending,
    AwaitingStatus,
    Delivered,
    AcceptedUnconfirmed,
    Undelivered,
    NoReceiptAfter24h,
}
