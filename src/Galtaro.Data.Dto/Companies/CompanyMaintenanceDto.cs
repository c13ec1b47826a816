/*
 * Editable company settings for an entity; HasLogo reports whether a logo exists instead of
 * carrying the image itself.
 */
namespace Galtaro.Data.Dto.Companies;

public class CompanyMaintenanceDto : IHasIntId
{
    public int Id { get; set; }
    public int EntityId { get; set; }
    public string? InvoiceAddress { get; set; }
    public string? ThankYou { get; set; }
    public bool HasLogo { get; set; }
    public string EntityFileAs { get; set; } = string.Empty;
    public string ShortName { get; set; } = string.Empty;
}
