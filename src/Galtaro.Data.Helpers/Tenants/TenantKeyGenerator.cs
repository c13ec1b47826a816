using System.Globalization;
using Galtaro.Data.Helpers.Extensions;

namespace Galtaro.Data.Helpers.Tenants;

/// <summary>
/// Pure key computation — no config, no cryptography, no framework dependency.
/// The server reads app.config and stores the result on <c>Tenant</c>; clients never compute.
/// Precedence (which scheme wins) is a server policy and lives at the call site, not here.
/// </summary>
public static class TenantKeyGenerator
{
    /// <summary>
    /// Environment scheme: strips non-alphanumeric characters from the
    /// environment name so the result is a directory-safe name.
    /// </summary>
    /// <param name="environmentName">The environment-name setting value.</param>
    /// <returns>
    /// The cleaned name; empty when nothing usable remains (caller treats that as a missing value).
    /// </returns>
    public static string FromEnvironmentName(string environmentName)
        => (environmentName ?? string.Empty).StripNonAlpha();

    /// <summary>
    /// ID scheme: the database Tenant ID, formatted invariantly.
    /// </summary>
    /// <param name="tenantId">The database Tenant primary key.</param>
    /// <returns>The numeric ID as a string, e.g. "42".</returns>
    public static string FormatId(int tenantId)
        => tenantId.ToString(CultureInfo.InvariantCulture);

    /// <summary>
    /// Generated-GUID scheme: formats a GUID in the canonical lowercase "D" shape.
    /// </summary>
    /// <param name="value">The GUID to format.</param>
    /// <returns>The canonical 36-character lowercase hyphenated form.</returns>
    public static string FormatGuid(Guid value) => value.ToString("D");

    /// <summary>
    /// Convenience for the first-time path: a fresh random value in the canonical shape.
    /// Callers that generate server-side should use <see cref="FormatGuid"/> on a GUID they
    /// generated explicitly, so the value is easy to assert on in tests.
    /// </summary>
    /// <returns>A new lowercase GUID string.</returns>
    public static string NewGuidValue() => FormatGuid(Guid.NewGuid());
}
