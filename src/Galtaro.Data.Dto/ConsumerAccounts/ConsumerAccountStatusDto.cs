/*
 * Reports whether the entity identified by EntityId already has an account.
 */
namespace Galtaro.Data.Dto.ConsumerAccounts
{
    public class ConsumerAccountStatusDto
    {
        public int EntityId { get; set; }
        public bool HasAccount { get; set; }
    }
}
