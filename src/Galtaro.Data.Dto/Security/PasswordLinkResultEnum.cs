/*
 * Results of sending a password link; Sent is implicitly zero.
 */
namespace Galtaro.Data.Dto.Security;

public enum PasswordLinkResultEnum
{
    Sent,

    RateLimited,

    SendFailed,

    NoEmailOnRecord
}
