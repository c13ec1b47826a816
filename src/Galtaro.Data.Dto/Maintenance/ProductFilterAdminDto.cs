/*
 * Named product filter holding a category, status and type id, each with an optional display name.
 */
namespace Galtaro.Data.Dto.Maintenance;

public class ProductFilterAdminDto : IHasIntId
{
	public int Id { get; set; }
	public string Name { get; set; } = string.Empty;
	public int ProductCategoryId { get; set; }
	public string? ProductCategoryName { get; set; }
	public int ProductStatusId { get; set; }
	public string? ProductStatusName { get; set; }
	public int ProductTypeId { get; set; }
	public string? ProductTypeName { get; set; }
}
