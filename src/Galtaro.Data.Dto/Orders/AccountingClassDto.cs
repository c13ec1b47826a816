/*
 * Plain data record: an accounting class id, name and send-to-accounting flag.
 */
namespace Galtaro.Data.Dto.Orders;

public class AccountingClassDto : IHasIntId
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public bool SendToAccounting { get; set; }
}
