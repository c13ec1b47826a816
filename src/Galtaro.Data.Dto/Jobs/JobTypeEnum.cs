namespace Galtaro.Data.Dto.Jobs;

/// <summary>
/// The kind of a background job.
/// </summary>
public enum JobTypeEnum
{
    SandboxProvision,
    QuickBooksOnlineInvoice,
    QuickBooksOnlineBill,
    QuickBooksOnlinePayment,
}
