/*
 * A tag type: an integer id plus a name that defaults to empty.
 */
namespace Galtaro.Data.Dto.Products;

public class ProductTagTypeDto : IHasIntId
{
    public int Id { get;set;}
    public string Name { get; set; } = string.Empty;
}
