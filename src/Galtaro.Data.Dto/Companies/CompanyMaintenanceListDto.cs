/*
 * A lightweight company row for maintenance lists, holding only the ids and two display names.
 */
namespace Galtaro.Data.Dto.Companies;

public class CompanyMaintenanceListDto : IHasIntId
{
    public int Id { get; set; }
    public int EntityId { get; set; }
    public string ShortName { get; set; } = string.Empty;
    public string EntityFileAs { get; set; } = string.Empty;
}
