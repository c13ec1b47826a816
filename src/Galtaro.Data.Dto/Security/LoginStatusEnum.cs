/*
 * Possible login results, numbered implicitly from zero, Success first.
 */
namespace Galtaro.Data.Dto.Security
{
    public enum LoginStatusEnum
    {
        Success,

        AccountSetupLinkSent,

        SignInMethodMoved
    }
}
