/*
 * A vendor reduced to an integer id and a name.
 */
namespace Galtaro.Data.Dto.Products;

public class VendorDto : IHasIntId
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
