namespace Galtaro.Shell.Services.Payments;

/// <summary>
/// What the card reader is asking the operator for.
/// </summary>
public enum CardPresentPromptKind
{
    /// <summary>
    /// Status is a general message; the others each need a specific action at the reader.
    /// </summary>
    Status,
    PresentCard,
    ApplicationSelection,
    SignatureRequired,
    Processing,
    RemoveCard,
    TryAgain
}
