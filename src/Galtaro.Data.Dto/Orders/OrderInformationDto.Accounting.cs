using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.Orders;

public partial class OrderInformationDto
{
    /// <summary>True when the order has a record in the accounting system (an AccountingId).</summary>
    [JsonIgnore]
    public bool HasAccountingRecord => !string.IsNullOrWhiteSpace(AccountingId);
}
