/*
 * Outside production, this code decides whether an outbound message may go to the given
 * recipients. Production is read from environment variables. Configure stores a real-send override
 * and an extra allow list. Refusal joins the built-in, configured and environment allow lists and
 * returns a message naming the first recipient not on them, or null. ThrowIfBlocked turns that
 * message into OutboundSendBlockedException. E-mail recipients match by exact address or by an
 * "@domain" suffix; other recipients match by their last ten digits.
 */
namespace Galtaro.Common;

/// <summary>Thrown by <see cref="OutboundSendGuard.ThrowIfBlocked"/> when a send is refused.</summary>
public sealed class OutboundSendBlockedException : InvalidOperationException
{
    public OutboundSendBlockedException(string message) : base(message)
    {
    }
}

/// <summary>
/// Containment policy for outbound side effects.
///
/// Outside production, sends are only allowed to allow-listed test recipients
/// unless real sends are explicitly enabled. USE_LOCAL_DB=true always counts
/// as non-production.
/// </summary>
public static class OutboundSendGuard
{
    /// <summary>
    /// The environment list is re-read on every restricted Refusal call, so changes apply without
    /// calling Configure.
    /// </summary>
    public const string AllowListEnvironmentVariable = "GALTARO_OUTBOUND_ALLOWLIST";
    public const string AllowRealSendsEnvironmentVariable =
        "GALTARO_OUTBOUND_ALLOW_REAL_SENDS";

    /// <summary>
    /// Always part of the allow list. The leading "@" makes each entry a domain-suffix match.
    /// </summary>
    static readonly string[] BuiltInAllowList = { "@outbound-test.example",
        "@xtremecrm.local" };
    static readonly object Gate = new();
    static string[] _configuredAllowList = Array.Empty<string>();
    /// <summary>
    /// Null means unconfigured, in which case the real-sends environment variable decides.
    /// </summary>
    static bool? _allowRealSends;

    public static void Configure(string allowRealSends, string allowList)
    {
        lock (Gate)
        {
            // A null or unparsable string stores null rather than false, so the environment
            // variable takes over again.
            _allowRealSends = bool.TryParse(allowRealSends, out bool v) ? v : null;
            // Each call replaces the previously configured list instead of adding to it.
            _configuredAllowList = Split(allowList);
        }
    }
    public static bool IsProduction(Func<string, string> environmentVariable)
    {
        if (string.Equals(environmentVariable("USE_LOCAL_DB"), "true", StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }

        // The first non-null of the three names is used. An empty or whitespace label counts as
        // production below.
        string label = environmentVariable("ASPNETCORE_ENVIRONMENT") ??
                       environmentVariable("DOTNET_ENVIRONMENT") ??
                       environmentVariable("AZURE_FUNCTIONS_ENVIRONMENT");
        // A host with no environment name is treated as production and is never restricted.
        // "Development" gives false; "production" in any case gives true.
        return string.IsNullOrWhiteSpace(label) ||
               label.Equals("Production", StringComparison.OrdinalIgnoreCase);
    }
    public static bool IsRestricted => Restricted(Environment.GetEnvironmentVariable,
        _allowRealSends);
    /// <summary>
    /// Sending is restricted only outside production, when real sends are not enabled.
    /// </summary>
    public static bool Restricted(Func<string, string> environmentVariable, bool? configuredAllowRealSends)
    {
        if (IsProduction(environmentVariable))
        {
            return false;
        }

        // A configured value wins; otherwise the environment variable decides.
        if (configuredAllowRealSends.HasValue)
        {
            return !configuredAllowRealSends.Value;
        }
        // Real sends are enabled only if the variable parses as true; a missing or invalid value
        // keeps sending restricted.
        return !(bool.TryParse(environmentVariable(AllowRealSendsEnvironmentVariable),
            out bool bypass) && bypass);
    }
    public static string Refusal(IEnumerable<string> recipients)
    {
        // Unrestricted hosts return null before any allow list is built.
        if (!IsRestricted)
        {
            return null;
        }

        string[] list;
        lock (Gate)
        {
            string[] builtIn = BuiltInAllowList;
            string[] configured = _configuredAllowList;
            string[] fromEnv = Split(Environment.GetEnvironmentVariable(
                AllowListEnvironmentVariable));
            // Any matching entry allows a recipient, so the order of entries and repeated entries
            // do not matter.
            list = builtIn.Concat(configured).Concat(fromEnv).ToArray();
        }
        string refusal = Refusal(recipients, list);
        return refusal;
    }
    /// <summary>
    /// The cast selects the IEnumerable overload instead of calling this one again.
    /// </summary>
    public static string Refusal(params string[] recipients) =>
        Refusal((IEnumerable<string>)recipients);
    public static string Refusal(IEnumerable<string> recipients, IReadOnlyCollection<string> allowList)
    {
        // Blank recipients are skipped, and an empty sequence returns null. Only the first
        // recipient that fails is reported.
        foreach (string recipient in recipients)
        {
            if (string.IsNullOrWhiteSpace(recipient) || Matches(recipient, allowList))
            {
                continue;
            }

            return "Not sent: this is not the production system, so it only sends to test recipients, and " +
                   recipient.Trim() + " is not one (Outbound:AllowList).";
        }
        return null;
    }
    public static void ThrowIfBlocked(params string[] recipients)
    {
        string refusal = Refusal(recipients);
        if (refusal != null)
        {
            throw new OutboundSendBlockedException(refusal);
        }
    }
    public static bool Matches(string recipient, IReadOnlyCollection<string> allowList)
    {
        recipient = recipient.Trim();
        if (recipient.Contains('@'))
        {
            foreach (string allowed in allowList)
            {
                if (allowed.Contains('@') &&
                    (allowed.StartsWith('@') ? recipient.EndsWith(allowed, StringComparison.OrdinalIgnoreCase) :
                     string.Equals(recipient, allowed, StringComparison.OrdinalIgnoreCase)))
                {
                    return true;
                }
            }
            return false;
        }

        // "+1 (555) 123-4567" reduces to "5551234567" and matches an entry "555-123-4567". Numbers
        // with fewer than ten digits never match.
        string digits = LastTenDigits(recipient);
        return digits.Length == 10 &&
               allowList.Any(entry => !entry.Contains('@') && LastTenDigits(entry) == digits);
    }
    static string LastTenDigits(string value)
    {
        string digits = new string(value.Where(char.IsDigit).ToArray());
        return digits.Length <= 10 ? digits : digits[^10..];
    }
    /// <summary>
    /// Entries may be separated by ';' or ','. Entries are trimmed and empty ones are dropped.
    /// </summary>
    static string[] Split(string list) => string.IsNullOrWhiteSpace(list) ? Array.Empty<string>() :
        list.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries |
                                        StringSplitOptions.TrimEntries);
}
