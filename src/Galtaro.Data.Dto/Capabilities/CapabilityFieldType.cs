/*
 * The kinds of input a capability setting field can use. The numbers are implicit from 0, so Text
 * is the default.
 */
namespace Galtaro.Data.Dto.Capabilities
{
    public enum CapabilityFieldType
    {
        Text,
        Password,
        Number,
        Bool,
        Dropdown,
        MultiSelect,
        ReadOnly
    }
}
