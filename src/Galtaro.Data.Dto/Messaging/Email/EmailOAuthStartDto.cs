namespace Galtaro.Data.Dto.Messaging.Email;

/// <param name="AuthorizeUrl">Absolute authorize URL to navigate the browser to.</param>
/// <param name="IsConfigured">Whether the OAuth app is configured; <c>false</c> means <see cref="Message"/> carries the setup guidance.</param>
/// <param name="Message">Present when <see cref="IsConfigured"/> is <c>false</c>.</param>
public sealed record EmailOAuthStartDto(
    string AuthorizeUrl,
    bool IsConfigured,
    string? Message);
