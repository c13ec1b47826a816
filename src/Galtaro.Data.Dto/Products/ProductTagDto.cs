/*
 * A named product tag; its type and its three colors are each optional integers, null when unset.
 */
namespace Galtaro.Data.Dto.Products;

public class ProductTagDto : IHasIntId
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public int? ProductTagTypeId { get; set; }
    public int? BackgroundColor { get; set; }
    public int? BorderColor { get; set; }
    public int? TextColor { get; set; }
}
