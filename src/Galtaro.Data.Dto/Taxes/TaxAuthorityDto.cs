namespace Galtaro.Data.Dto.Taxes;

/// <summary>
/// A tax authority and its rate.
/// </summary>
public class TaxAuthorityDto : IHasIntId
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
    public string? Code { get; set; }
    public decimal TaxPercent { get; set; }
    public bool IsUserCreated { get; set; }
}
