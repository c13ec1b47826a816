using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.Enums;

namespace QuickBooksOnline.Presentation.Accounting;

/// <summary>
/// Holds the accounting provider that the running app is wired
/// up for, together with its capabilities and operation surface.
/// The host sets this once at startup; model code reads
/// <see cref="IsDesktop"/> / <see cref="ProviderName"/> and
/// <see cref="For"/> to pick its operation surface.
/// </summary>
public static class AccountingProviderContext
{
    /// <summary>
    /// Starts as QuickBooksOnline, so IsDesktop is false and ProviderName reads "QuickBooks Online"
    /// until Set runs.
    /// </summary>
    public static AccountingProviderTypeEnum ProviderType { get; private set; }
        = AccountingProviderTypeEnum.QuickBooksOnline;

    /// <summary>
    /// What the active provider's API can do — set by the host the
    /// same way <see cref="ProviderType"/> is. Null when not set.
    /// </summary>
    public static AccountingProviderCapabilitiesDto? Capabilities { get; private set; }

    /// <summary>
    /// The host's provider-operations choice. Null means "not wired";
    /// <see cref="For"/> then falls back to the QBO endpoints.
    /// </summary>
    public static IAccountingOperations? Operations { get; private set; }

    /// <summary>True when the active provider is QuickBooks Desktop.</summary>
    public static bool IsDesktop => ProviderType == AccountingProviderTypeEnum.QuickBooksDesktop;

    /// <summary>Display label for the active provider.</summary>
    public static string ProviderName => IsDesktop ? "QuickBooks Desktop" : "QuickBooks Online";

    /// <summary>
    /// Overwrites all three values on every call, with no guard against a second call. Capabilities
    /// may be null and is stored as null, while operations is declared non-nullable. A desktop
    /// provider type paired with QBO operations is not rejected here.
    /// </summary>
    public static void Set(
        AccountingProviderTypeEnum providerType,
        AccountingProviderCapabilitiesDto? capabilities,
        IAccountingOperations operations)
    {
        ProviderType = providerType;
        Capabilities = capabilities;
        // Operations is assigned last and is the only field For reads, so until this line runs For
        // keeps building fresh QBO operations. ProviderType and Capabilities are three separate
        // writes rather than one atomic swap, so a reader on another thread can see the new type
        // with the old operations.
        Operations = operations;
    }

    /// <summary>
    /// The operation surface for a model to use: the host-supplied
    /// <see cref="Operations"/> when wired, else the QBO endpoints
    /// via <paramref name="client"/>.
    /// </summary>
    /// <param name="client">How the app reaches its backend.</param>
    public static IAccountingOperations For(IGaltaroClient client) => Operations ?? new QboAccountingOperations(client);
}

/// <summary>
/// The provider-aware send/poll/resolve operations, as an
/// interface shared code depends on instead of a concrete
/// provider. <c>QboAccountingOperations</c> (below) is the
/// QuickBooks Online implementation.
/// </summary>
public interface IAccountingOperations
{
    /// <summary>
    /// Batch sends return a response that may be null. Shared code tracks the resulting job through
    /// GetJobAsync.
    /// </summary>
    System.Threading.Tasks.Task<Galtaro.Data.Dto.QuickBooksOnline.QuickBooksOnlineSendResponseDto?> SendInvoicesAsync(
        Galtaro.Data.Dto.QuickBooksOnline.QuickBooksOnlineSendRequestDto request);

    System.Threading.Tasks.Task<Galtaro.Data.Dto.QuickBooksOnline.QuickBooksOnlineSendResponseDto?> SendBillsAsync(
        Galtaro.Data.Dto.QuickBooksOnline.QuickBooksOnlineSendRequestDto request);

    System.Threading.Tasks.Task<Galtaro.Data.Dto.QuickBooksOnline.QuickBooksOnlineSendResponseDto?> SendPaymentsAsync(
        Galtaro.Data.Dto.QuickBooksOnline.QuickBooksOnlineSendRequestDto request);

    /// <summary>
    /// Polls the state of a send job by its id and may return null.
    /// </summary>
    System.Threading.Tasks.Task<Galtaro.Data.Dto.QuickBooksOnline.QuickBooksOnlineJobSnapshotDto?> GetJobAsync(
        System.Guid jobId);

    /// <summary>
    /// Sends a single invoice. Every single-send method returns the same QboSendOneResponseDto,
    /// whatever the document type.
    /// </summary>
    System.Threading.Tasks.Task<Galtaro.Data.Dto.QuickBooksOnline.QboSendOneResponseDto?> SendOneInvoiceAsync(
        Galtaro.Data.Dto.QuickBooksOnline.QboSendOneInvoiceRequestDto request);

    System.Threading.Tasks.Task<Galtaro.Data.Dto.QuickBooksOnline.QboSendOneResponseDto?> SendOneBillAsync(
        Galtaro.Data.Dto.QuickBooksOnline.QboSendOneBillRequestDto request);

    System.Threading.Tasks.Task<Galtaro.Data.Dto.QuickBooksOnline.QboSendOneResponseDto?> SendOnePaymentAsync(
        Galtaro.Data.Dto.QuickBooksOnline.QboSendOnePaymentRequestDto request);

    /// <summary>Customer-contact resolution for invoice send.</summary>
    System.Threading.Tasks.Task<Galtaro.Data.Dto.QuickBooksOnline.QboResolveCustomersResponseDto?> ResolveCustomersAsync(
        Galtaro.Data.Dto.QuickBooksOnline.QboResolveCustomersRequestDto request);

    /// <summary>Vendor-contact resolution for bill send.</summary>
    System.Threading.Tasks.Task<Galtaro.Data.Dto.QuickBooksOnline.QboResolveResponseDto?> ResolveBillVendorAsync(
        Galtaro.Data.Dto.QuickBooksOnline.QboResolveVendorRequestDto request);
}

/// <summary>
/// QuickBooks Online implementation of <see cref="IAccountingOperations"/>,
/// forwarding each call to the QuickBooks Online endpoints of the
/// given client.
/// </summary>
public sealed class QboAccountingOperations : IAccountingOperations
{
    /// <summary>
    /// Only this client is held. Each call reads the GaltaroTenant.QuickBooksOnline path again, so
    /// whatever that path resolves to at the moment of the call is what handles it.
    /// </summary>
    private readonly Galtaro.Api.Client.Infrastructure.IGaltaroClient _client;

    /// <summary>
    /// The client is stored without a null check, so a null client fails on the first operation,
    /// not here.
    /// </summary>
    public QboAccountingOperations(Galtaro.Api.Client.Infrastructure.IGaltaroClient client)
        => _client = client;

    /// <summary>
    /// Each method returns the client's Task directly, without awaiting it, so exceptions and null
    /// results reach the caller unchanged.
    /// </summary>
    public System.Threading.Tasks.Task<Galtaro.Data.Dto.QuickBooksOnline.QuickBooksOnlineSendResponseDto?> SendInvoicesAsync(
        Galtaro.Data.Dto.QuickBooksOnline.QuickBooksOnlineSendRequestDto request)
        => _client.GaltaroTenant.QuickBooksOnline.SendInvoicesAsync(request);

    public System.Threading.Tasks.Task<Galtaro.Data.Dto.QuickBooksOnline.QuickBooksOnlineSendResponseDto?> SendBillsAsync(
        Galtaro.Data.Dto.QuickBooksOnline.QuickBooksOnlineSendRequestDto request)
        => _client.GaltaroTenant.QuickBooksOnline.SendBillsAsync(request);

    public System.Threading.Tasks.Task<Galtaro.Data.Dto.QuickBooksOnline.QuickBooksOnlineSendResponseDto?> SendPaymentsAsync(
        Galtaro.Data.Dto.QuickBooksOnline.QuickBooksOnlineSendRequestDto request)
        => _client.GaltaroTenant.QuickBooksOnline.SendPaymentsAsync(request);

    public System.Threading.Tasks.Task<Galtaro.Data.Dto.QuickBooksOnline.QuickBooksOnlineJobSnapshotDto?> GetJobAsync(
        System.Guid jobId)
        => _client.GaltaroTenant.QuickBooksOnline.GetJobAsync(jobId);

    public System.Threading.Tasks.Task<Galtaro.Data.Dto.QuickBooksOnline.QboSendOneResponseDto?> SendOneInvoiceAsync(
        Galtaro.Data.Dto.QuickBooksOnline.QboSendOneInvoiceRequestDto request)
        => _client.GaltaroTenant.QuickBooksOnline.SendOneInvoiceAsync(request);

    public System.Threading.Tasks.Task<Galtaro.Data.Dto.QuickBooksOnline.QboSendOneResponseDto?> SendOneBillAsync(
        Galtaro.Data.Dto.QuickBooksOnline.QboSendOneBillRequestDto request)
        => _client.GaltaroTenant.QuickBooksOnline.SendOneBillAsync(request);

    public System.Threading.Tasks.Task<Galtaro.Data.Dto.QuickBooksOnline.QboSendOneResponseDto?> SendOnePaymentAsync(
        Galtaro.Data.Dto.QuickBooksOnline.QboSendOnePaymentRequestDto request)
        => _client.GaltaroTenant.QuickBooksOnline.SendOnePaymentAsync(request);

    public System.Threading.Tasks.Task<Galtaro.Data.Dto.QuickBooksOnline.QboResolveCustomersResponseDto?> ResolveCustomersAsync(
        Galtaro.Data.Dto.QuickBooksOnline.QboResolveCustomersRequestDto request)
        => _client.GaltaroTenant.QuickBooksOnline.ResolveCustomersAsync(request);

    public System.Threading.Tasks.Task<Galtaro.Data.Dto.QuickBooksOnline.QboResolveResponseDto?> ResolveBillVendorAsync(
        Galtaro.Data.Dto.QuickBooksOnline.QboResolveVendorRequestDto request)
        => _client.GaltaroTenant.QuickBooksOnline.ResolveBillVendorAsync(request);
}
