/*
 * Declares the asynchronous operations for sending invoices, bills and payments to QuickBooks
 * Online, either as a request DTO per kind or one entity per call, plus a job snapshot lookup and
 * customer and vendor resolution.
 */
using Galtaro.Data.Dto.QuickBooksOnline;

namespace QuickBooksOnline.Presentation.Accounting;

/// <summary>
/// Operations contract for the Accounting pipeline.
/// </summary>
public interface IAccountingOperations
{
    /// <summary>
    /// Invoices, bills and payments share one request and one response DTO type.
    /// </summary>
    Task<QuickBooksOnlineSendResponseDto> SendInvoicesAsync(QuickBooksOnlineSendRequestDto request);
    Task<QuickBooksOnlineSendResponseDto> SendBillsAsync(QuickBooksOnlineSendRequestDto request);
    Task<QuickBooksOnlineSendResponseDto> SendPaymentsAsync(QuickBooksOnlineSendRequestDto request);
    /// <summary>
    /// Reads a job snapshot by its Guid.
    /// </summary>
    Task<QuickBooksOnlineJobSnapshotDto> GetJobAsync(Guid jobId);

    /// <summary>
    /// One-entity variant of <see cref="SendInvoicesAsync"/>.
    /// </summary>
    Task<QboSendOneResponseDto> SendOneInvoiceAsync(QboSendOneInvoiceRequestDto request);

    /// <summary>
    /// Single-bill send, sharing the response type of the other single sends.
    /// </summary>
    Task<QboSendOneResponseDto> SendOneBillAsync(QboSendOneBillRequestDto request);

    Task<QboSendOneResponseDto> SendOnePaymentAsync(QboSendOnePaymentRequestDto request);

    /// <summary>
    /// Customer resolution takes a request of its own, while vendor resolution is per bill.
    /// </summary>
    Task<QboResolveCustomersResponseDto> ResolveCustomersAsync(QboResolveCustomersRequestDto request);

    /// <summary>
    /// Per-Bill vendor resolution.
    /// </summary>
    Task<QboResolveResponseDto> ResolveBillVendorAsync(QboResolveVendorRequestDto request);
}
