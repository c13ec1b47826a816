/*
 * A plain key/value string pair; both parts default to empty rather than null.
 */
namespace Galtaro.Data.Dto.Tenants
{
    public class Capability
    {
        public string Key { get; set; } = string.Empty;

        public string Value { get; set; } = string.Empty;
    }
}
