/*
 * Invitation states with fixed values; Valid, zero, is the default.
 */
namespace Galtaro.Data.Dto.Security
{
    public enum InvitationStateEnum
    {
        Valid = 0,
        Invalid = 1,
        Expired = 2,
        Accepted = 3,
        Cancelled = 4
    }
}
