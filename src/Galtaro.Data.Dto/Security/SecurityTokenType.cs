/*
 * Byte-sized token purposes numbered from one; zero names no member.
 */
namespace Galtaro.Data.Dto.Security
{
    public enum SecurityTokenType : byte
    {
        PasswordReset = 1,

        EmailVerification = 2
    }
}
