namespace Galtaro.Common.ESignature;

/// <summary>An authenticated session on the Documenso document portal.</summary>
/// <remarks>
/// The cookie belongs to the portal host (<see cref="Domain"/>/<see cref="Path"/>), so it may only
/// be sent back to <em>that</em> host. Never add it to another client.
/// <para>
/// <see cref="Expires"/> is <c>null</c> for a session cookie (no Max-Age/Expires): the session is
/// then kept by <see cref="DocumensoPortalSessionCache"/> until it is invalidated or the app restarts.
/// </para>
/// </remarks>
public sealed record DocumensoPortalSession(
    string CookieName,
    string CookieValue,
    string Domain,
    string Path,
    bool Secure,
    bool HttpOnly,
    DateTimeOffset? Expires);

/// <summary>
/// The settings probe's answer: whether the Documenso portal login <b>actually succeeded</b>,
/// and the error when it did not.
/// </summary>
public readonly record struct DocumensoConnectionCheck(bool Success, string? Error)
{
    /// <summary>
    /// Success always pairs with a null Error.
    /// </summary>
    public static DocumensoConnectionCheck Ok() => new(true, null);
    /// <summary>
    /// A failed check always carries its message, so callers can show Error whenever Success is
    /// false.
    /// </summary>
    public static DocumensoConnectionCheck Fail(string error) => new(false, error);
}
