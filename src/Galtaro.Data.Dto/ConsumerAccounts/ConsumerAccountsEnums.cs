/*
 * Account-creation outcomes, numbered explicitly but listed out of order. Also code channels,
 * where Sms follows implicitly as 2.
 */
namespace Galtaro.Data.Dto.ConsumerAccounts
{
    public enum ConsumerAccountCreateStatus { Created = 1, ExistingAccountPasswordMismatch = 3, Invalid = 5, AlreadyLinked = 4, LinkedExisting = 2 };
    public enum ConsumerCodeChannel { Email = 1, Sms };
}
