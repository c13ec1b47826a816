namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Stages of an invoice send job; sent as bytes in QuickBooksOnlineSendRequestDto.Stages.
/// </summary>
public enum QboInvoiceSyncStageEnum : byte
{
    EnsureDependencies,
    Customers,
    Items,
    TaxCodes,
    Send,
}

/// <summary>
/// Stages of a bill send job.
/// </summary>
public enum QboBillSyncStageEnum : byte
{
    EnsureDependencies,
    Vendor,
    Item,
    Send,
}

/// <summary>
/// Stages of a payment send job.
/// </summary>
public enum QboPaymentSyncStageEnum : byte
{
    EnsureDependencies,
    ResolveCustomers,
    Send,
}
