using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.Orders;

public partial class OrderPaymentDto
{
    /// <summary>True when the payment has a record in the accounting system (an AccountingId).</summary>
    [JsonIgnore]
    public bool HasAccountingRecord => !string.IsNullOrWhiteSpace(AccountingId);
}
