using Galtaro.Data.Dto.Shared;

namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// A named reason for returning an order item.
/// </summary>
public class ReturnReasonDto : IHasIntId
{
    public int Id { get; set; }

    public string Name { get; set; } = string.Empty;
}

/// <summary>
/// Option lists for an item's return fields; each starts empty rather than null.
/// </summary>
public class ReturnConfigOptionsDto
{
    public List<ReturnReasonDto> ReturnReasons { get; set; } = [];

    public List<NamedLookupDto> ReturnToInventoryTypes { get; set; } = [];

    public List<NamedLookupDto> ReplacementTypes { get; set; } = [];
}
