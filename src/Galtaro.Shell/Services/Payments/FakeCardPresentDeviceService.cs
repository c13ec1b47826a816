using Microsoft.Extensions.Logging;

namespace Galtaro.Shell.Services.Payments;

/// <summary>
/// The <b>simulated</b> card reader. It performs no financial transaction of any kind.
///
/// The amount behaves as a test harness: its cents select the simulated outcome, so a checkout
/// can exercise every branch by varying the total —
/// <list type="bullet">
///   <item><description>.01 — declined</description></item>
///   <item><description>.02 — cancelled at the reader</description></item>
///   <item><description>.03 — the reader lost contact (failed)</description></item>
///   <item><description>.04 — approved after the cardholder signs (capture signature)</description></item>
///   <item><description>.05 — approved after the cardholder signs and the operator's PIN is keyed (verify signature)</description></item>
///   <item><description>any other — approved</description></item>
/// </list>
/// An approved sale carries fabricated issuer details (auth code <c>SIMOK</c>, AID
/// <c>A0000000031010</c>).
/// </summary>
public sealed class FakeCardPresentDeviceService : ICardPresentDeviceService
{
    private readonly ILogger<FakeCardPresentDeviceService> _logger;
    private CancellationTokenSource? _activeSale;

    /// <summary>Receipt text for the signing screen of a verify signature.</summary>
    private const string SimulatedReceipt =
        "SIMULATED MERCHANT\n" +
        "123 Example Way\n" +
        "\n" +
        "VISA CREDIT           **** 4242\n" +
        "SALE                    APPROVED\n" +
        "AUTH CODE                  SIMOK\n" +
        "AID               A0000000031010\n" +
        "\n" +
        "I AGREE TO PAY THE ABOVE TOTAL\n" +
        "ACCORDING TO THE CARD ISSUER\n" +
        "AGREEMENT.\n" +
        "\n" +
        "X ____________________________";

    public FakeCardPresentDeviceService(ILogger<FakeCardPresentDeviceService> logger)
    {
        _logger = logger;
    }

    public event EventHandler<CardPresentPromptEventArgs>? Prompt;

    /// <summary>
    /// False means availability is always reported as unavailable, even though sales can still be
    /// run against the simulator.
    /// </summary>
    public bool IsSupported => false;

    public Func<CardPresentSignatureRequest, CancellationToken, Task<CardPresentSignatureResponse>>? SignatureHandler { get; set; }

    public Task<CardPresentAvailability> GetAvailabilityAsync(CancellationToken cancellationToken = default) =>
        Task.FromResult(IsSupported
            ? CardPresentAvailability.Available("Simulated reader")
            : CardPresentAvailability.Unavailable("Card-present payments aren't available on this device."));

    public async Task<CardPresentSaleResult> StartSaleAsync(CardPresentSaleRequest request, CancellationToken cancellationToken = default)
    {
        // The linked source lets either the caller's token or CancelAsync stop the sale.
        using var sale = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        // Only one sale is tracked; a second overlapping sale replaces the one CancelAsync would
        // stop.
        _activeSale = sale;
        try
        {
            _logger.LogInformation("Simulated card-present sale starting for {Amount:C} on order {OrderReference}.", request.Amount, request.OrderReference);

            await StepAsync(CardPresentPromptKind.Status, "Connecting to reader...", 400, sale.Token);
            await StepAsync(CardPresentPromptKind.PresentCard, "Tap, insert or swipe card", 900, sale.Token);

            // A signature outcome (cents .04 or .05) waits here for the signature handler.
            CardPresentSignatureKind? signature = SignatureKindFor(request.Amount);
            if (signature is not null)
            {
                Raise(CardPresentPromptKind.SignatureRequired, "Signature required");
                // With no handler to collect a signature, a signature outcome ends as cancelled.
                if (SignatureHandler is null)
                {
                    return Unsuccessful(CardPresentSaleStatus.Cancelled);
                }
                CardPresentSignatureResponse response = await SignatureHandler(new CardPresentSignatureRequest
                {
                    Kind = signature.Value,
                    ReceiptText = signature.Value == CardPresentSignatureKind.Verify ? SimulatedReceipt : null,
                    OperatorPinRequired = signature.Value == CardPresentSignatureKind.Verify
                }, sale.Token).ConfigureAwait(false);
                // A refused signature cancels the sale before processing, so outcome cents are
                // never evaluated.
                if (!response.Accepted)
                {
                    _logger.LogInformation("Simulated sale abandoned at the signature step.");
                    return Unsuccessful(CardPresentSaleStatus.Cancelled);
                }
                // Deliberately never logs the strokes or the PIN — both are captured data.
                _logger.LogInformation("Simulated signature accepted ({StrokeCount} strokes).", response.Strokes?.Count ?? 0);
            }

            await StepAsync(CardPresentPromptKind.Processing, "Processing...", 700, sale.Token);

            // Signature cents .04 and .05 fall through to approved here.
            CardPresentSaleStatus outcome = OutcomeFor(request.Amount);
            if (outcome != CardPresentSaleStatus.Approved)
            {
                Raise(CardPresentPromptKind.RemoveCard, "Remove card");
                return Unsuccessful(outcome);
            }

            Raise(CardPresentPromptKind.RemoveCard, "Approved — remove card");
            return new CardPresentSaleResult
            {
                Status = CardPresentSaleStatus.Approved,
                TransactionId = $"SIM{DateTime.UtcNow:yyyyMMddHHmmssfff}",
                AuthorizationNumber = "SIMOK",
                CardNumberMasked = "4242",
                CardBrand = "Visa",
                EntryMode = "Tap",
                AmountCharged = request.Amount,
                Aid = "A0000000031010",
                ApplicationLabel = "SIMULATED CREDIT",
                PinStatement = "NO CARDHOLDER VERIFICATION",
                TerminalId = "SIM-TERM-1"
            };
        }
        catch (OperationCanceledException)
        {
            // Cancellation from either token during any delay or the signature wait ends as a
            // cancelled result, not an exception.
            return new CardPresentSaleResult { Status = CardPresentSaleStatus.Cancelled, Message = "Cancelled." };
        }
        finally
        {
            // Cleared in every path so CancelAsync after the sale ends does nothing.
            _activeSale = null;
        }
    }

    public Task WarmUpAsync(int companyId, bool mayAskForPermissions, CancellationToken cancellationToken = default) => Task.CompletedTask;

    public Task CancelAsync(CancellationToken cancellationToken = default)
    {
        _activeSale?.Cancel();
        return Task.CompletedTask;
    }

    /// <summary>
    /// The cents select the signature branch: <c>.04</c> captures a signature, <c>.05</c> captures one
    /// and asks for the operator's PIN. Null for every other amount.
    /// </summary>
    private static CardPresentSignatureKind? SignatureKindFor(decimal amount)
    {
        // Only the fractional part counts and the sign is dropped: 12.04 and -3.04 both give 4
        // cents.
        var cents = (int)Math.Round(Math.Abs(amount) % 1m * 100m, MidpointRounding.AwayFromZero);
        return cents switch
        {
            4 => CardPresentSignatureKind.Capture,
            5 => CardPresentSignatureKind.Verify,
            _ => null
        };
    }

    /// <summary>The amount's cents select the simulated outcome; .01 declines, .02 cancels, .03 fails, any other approves.</summary>
    private static CardPresentSaleStatus OutcomeFor(decimal amount)
    {
        // Same cents rule as the signature branch: 7.03 gives 3 and fails, while 7.00 approves.
        var cents = (int)Math.Round(Math.Abs(amount) % 1m * 100m, MidpointRounding.AwayFromZero);
        return cents switch
        {
            1 => CardPresentSaleStatus.Declined,
            2 => CardPresentSaleStatus.Cancelled,
            3 => CardPresentSaleStatus.Failed,
            _ => CardPresentSaleStatus.Approved
        };
    }

    /// <summary>
    /// Anything other than declined or cancelled is reported with the lost-contact message.
    /// </summary>
    private static CardPresentSaleResult Unsuccessful(CardPresentSaleStatus status) => new()
    {
        Status = status,
        Message = status switch
        {
            CardPresentSaleStatus.Declined => "Declined by issuer.",
            CardPresentSaleStatus.Cancelled => "Cancelled at the reader.",
            _ => "The reader lost contact before reporting an outcome."
        }
    };

    private async Task StepAsync(CardPresentPromptKind kind, string message, int delayMs, CancellationToken ct)
    {
        Raise(kind, message);
        // The delay observes the token, so cancelling during a step throws
        // OperationCanceledException to the sale.
        await Task.Delay(delayMs, ct);
    }

    /// <summary>
    /// Handlers run on whatever thread the sale continues on, which may not be the UI thread.
    /// </summary>
    private void Raise(CardPresentPromptKind kind, string message) => Prompt?.Invoke(this, new CardPresentPromptEventArgs(kind, message));
}
