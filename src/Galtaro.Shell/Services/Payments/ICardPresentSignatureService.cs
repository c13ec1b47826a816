namespace Galtaro.Shell.Services.Payments;

/// <summary>
/// Asks the signature handler for a cardholder signature during a sale. For a verify signature
/// the request carries the receipt text to show and asks for the operator's PIN as well.
/// </summary>
public sealed class CardPresentSignatureRequest
{
    /// <summary>
    /// Decides whether ReceiptText and OperatorPinRequired are set; both go with Verify only.
    /// </summary>
    public CardPresentSignatureKind Kind { get; init; }

    /// <summary>
    /// Merchant copy shown above the signature pad. Populated only for
    /// <see cref="CardPresentSignatureKind.Verify"/>.
    /// </summary>
    public string? ReceiptText { get; init; }

    /// <summary>
    /// True when <see cref="Kind"/> is <see cref="CardPresentSignatureKind.Verify"/> and the
    /// operator's PIN must be keyed.
    /// </summary>
    public bool OperatorPinRequired { get; init; }
}

/// <summary>The handler's answer: did the customer sign, and — when required — was the operator's PIN keyed.</summary>
public sealed class CardPresentSignatureResponse
{
    /// <summary>
    /// False when the customer declines, leaves without signing, or the panel is closed.
    /// The sale then ends as cancelled, not as an error.
    /// </summary>
    public bool Accepted { get; init; }

    /// <summary>Every stroke the customer drew, in order.</summary>
    public IReadOnlyList<CardPresentSignatureStroke>? Strokes { get; init; }

    /// <summary>Width the strokes were captured against; 0 when the platform reports none.</summary>
    public double CanvasWidth { get; init; }

    /// <summary>Height the strokes were captured against; 0 when the platform reports none.</summary>
    public double CanvasHeight { get; init; }

    /// <summary>
    /// The operator's PIN — only when
    /// <see cref="CardPresentSignatureRequest.OperatorPinRequired"/> was true. Never logged.
    /// </summary>
    public string? OperatorPin { get; init; }

    /// <summary>True when at least one stroke was captured.</summary>
    public bool HasInk => Strokes is { Count: > 0 };
}

/// <summary>One continuous press-and-move sequence of a signature.</summary>
public sealed class CardPresentSignatureStroke
{
    /// <summary>
    /// Defaults to empty so a stroke never has null points.
    /// </summary>
    public IReadOnlyList<CardPresentSignaturePoint> Points { get; init; } = Array.Empty<CardPresentSignaturePoint>();
}

/// <summary>One touch sample, in the <see cref="CardPresentSignatureResponse.CanvasWidth"/> × <c>Height</c> the handler reported.</summary>
public readonly record struct CardPresentSignaturePoint(double X, double Y);
