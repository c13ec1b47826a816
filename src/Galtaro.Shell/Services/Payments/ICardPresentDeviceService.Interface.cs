/*
 * Describes a card-reader service that reports support and availability, warms up per company,
 * starts a sale returning a result and cancels it, reporting reader prompts through an event and
 * answering signature requests through a settable handler.
 */
namespace Galtaro.Shell.Services.Payments;

/// <summary>Runs card-present sales on a card reader.</summary>
public interface ICardPresentDeviceService
{
    bool IsSupported { get; }

    Task<CardPresentAvailability> GetAvailabilityAsync(CancellationToken cancellationToken = default);

    event EventHandler<CardPresentPromptEventArgs> Prompt;

    /// <summary>
    /// The sale outcome comes back as the task's result, not through an event.
    /// </summary>
    Task<CardPresentSaleResult> StartSaleAsync(CardPresentSaleRequest request, CancellationToken cancellationToken = default);

    Task WarmUpAsync(int companyId, bool mayAskForPermissions, CancellationToken cancellationToken = default);

    Task CancelAsync(CancellationToken cancellationToken = default);

    /// <summary>Answers signature requests from the reader.</summary>
    Func<CardPresentSignatureRequest, CancellationToken, Task<CardPresentSignatureResponse>>? SignatureHandler { get; set; }
}
