/*
 * Consumer-facing actions, numbered implicitly from 0, so inserting or reordering members changes
 * their values.
 */
namespace Galtaro.Data.Dto.ConsumerActions.Enums
{
    public enum ConsumerActionEnum
    {
        Pay, RenewBatteryPlan, PasswordReset, OptIn, TrackLocation, BuySmsCredits, CreateAccount, ManageAccountsOnFile, BuyAiCredits
    }
}
