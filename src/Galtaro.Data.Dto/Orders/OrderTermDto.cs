using Galtaro.Data.Dto.Shared;

namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// Order term reference data (Cash, COD, Prepaid, Net 30...). Surfaced for
/// display on the order's summary tab.
/// </summary>
public class OrderTermDto : IHasIntId
{
    public int Id { get; set; }

    /// <summary>
    /// Nullable, so a term may arrive without a name; display must allow for that.
    /// </summary>
    public string? Name { get; set; }
}
