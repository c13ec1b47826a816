namespace Galtaro.Shell.Services.Payments;

/// <summary>Why the signature is being asked for.</summary>
public enum CardPresentSignatureKind
{
    /// <summary>Customer signature capture.</summary>
    Capture,
    /// <summary>A terminal-requested signature verification.</summary>
    Verify
}
