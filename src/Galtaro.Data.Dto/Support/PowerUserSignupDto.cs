using System.Collections.Immutable;

namespace Galtaro.Data.Dto.Support;

/// <summary>
/// Pre-login signup form input. Five inputs, no custom fields, no
/// addresses. Email + name are pre-filled at display time from the SSO
/// <c>UserDirectory</c> row, so they are intentionally absent here (the
/// server resolves the directory identity from <c>user</c> claim).
/// </summary>
public class PowerUserSignupDto
{
    public string IntroductionMarkdown { get; set; } = string.Empty;
    /// <summary>
    /// Holds numeric capability ids, not the string Key; defaults to empty so omitting it requests
    /// no capabilities.
    /// </summary>
    public ImmutableList<int> CapabilityIds { get; set; } = ImmutableList<int>.Empty;
}
