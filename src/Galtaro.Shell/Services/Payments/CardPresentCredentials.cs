namespace Galtaro.Shell.Services.Payments;

/// <summary>
/// Card-present service credentials for one company.
/// </summary>
public sealed class CardPresentCredentials
{
    /// <summary>API key for the card-present service.</summary>
    public string ApiKey { get; init; } = string.Empty;

    /// <summary>Application identifier registered with the card-present service.</summary>
    public string ApplicationIdentifier { get; init; } = string.Empty;

    /// <summary>True when the company hasn't been switched to production yet.</summary>
    public bool UseTestEnvironment { get; init; }

    /// <summary>
    /// Both values must be non-blank; whitespace alone counts as missing, and UseTestEnvironment
    /// plays no part.
    /// </summary>
    public bool IsUsable => !string.IsNullOrWhiteSpace(ApiKey) && !string.IsNullOrWhiteSpace(ApplicationIdentifier);
}
