/*
 * Extension methods report whether a contact medium can be called, texted or emailed by looking it
 * up in a fixed table of flags.
 */
namespace Galtaro.Data.Dto.Entities.Enums;

public static class ContactMediumCapabilities
{
    /// <summary>
    /// Each tuple is (Call, Text, Email); for example Mobile maps to (true, true, false), so
    /// CanCall and CanText return true and CanEmail returns false.
    /// </summary>
    private static readonly Dictionary<ContactMediumEnum, (bool Call, bool Text, bool Email)> _capabilities = new()
    {
        [ContactMediumEnum.Landline] = (true,  false, false),
        [ContactMediumEnum.Mobile]   = (true,  true,  false),
        [ContactMediumEnum.Email]    = (false, false, true),
        [ContactMediumEnum.Other]    = (false, false, false),
        [ContactMediumEnum.Url]      = (false, false, false),
    };

    /// <summary>
    /// The dictionary indexer throws KeyNotFoundException for any enum value missing from the
    /// table, including undefined numeric values cast to the enum.
    /// </summary>
    public static bool CanCall(this ContactMediumEnum medium)  => _capabilities[medium].Call;
    public static bool CanText(this ContactMediumEnum medium)  => _capabilities[medium].Text;
    public static bool CanEmail(this ContactMediumEnum medium) => _capabilities[medium].Email;
}
