namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Result of a begin-authorize request. The client redirects the user's
/// browser to <see cref="AuthorizeUrl"/>; the <see cref="State"/> value is
/// passed back on the callback.
/// </summary>
/// <param name="AuthorizeUrl">
/// Fully-qualified Intuit authorize URL the browser should follow.
/// </param>
/// <param name="State">
/// Opaque correlation token passed back on the callback.
/// </param>
public record QuickBooksOnlineBeginAuthorizeDto(string AuthorizeUrl, string State);
