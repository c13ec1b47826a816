/*
 * Checks tenant key handling from one table: custom names are validated to null or a reason, and
 * the environment, id and guid schemes are turned into keys.
 */
using Galtaro.Data.Helpers.Tenants;

namespace Galtaro.Tests;

public class TenantKeyTests
{
    // Custom names (TenantKeyRules) give null when valid, else the reason; the generated schemes
    // (TenantKeyGenerator) give the key they compute.
    [Theory]
    [InlineData("custom", "acme1", null)]
    [InlineData("custom", "  acme ", null)]
    [InlineData("custom", "ab", "Use 3 to 50 characters.")]
    [InlineData("custom", null, "Use 3 to 50 characters.")]
    [InlineData("custom", "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa", "Use 3 to 50 characters.")]
    [InlineData("custom", "1acme", "Start with a letter.")]
    [InlineData("custom", "ac-me", "Use letters and digits only (no spaces, punctuation or accents).")]
    [InlineData("custom", "ADMIN", "'ADMIN' is reserved.")]
    [InlineData("custom", "a0000000000000000000000000000001", "That looks like a GUID; choose a name.")]
    [InlineData("environment", "Dev-Env 1!", "DevEnv1")]
    [InlineData("id", "42", "42")]
    [InlineData("guid", "6F9619FF-8B86-D011-B42D-00C04FC964FF", "6f9619ff-8b86-d011-b42d-00c04fc964ff")]
    public void Scheme_gives_expected_key_or_reason(string scheme, string? input, string? expected)
    {
        // Any scheme other than the first three falls to the guid arm. Only custom rows pass null,
        // so the other arms can use the null-forgiving operator.
        string? actual = scheme switch
        {
            "custom" => TenantKeyRules.ValidateCustomName(input),
            "environment" => TenantKeyGenerator.FromEnvironmentName(input!),
            "id" => TenantKeyGenerator.FormatId(int.Parse(input!)),
            _ => TenantKeyGenerator.FormatGuid(Guid.Parse(input!)),
        };

        // For example, 51 letters breaks the 3 to 50 length rule, while the padded "  acme "
        // passes, so surrounding spaces are not counted.
        Assert.Equal(expected, actual);
    }
}
