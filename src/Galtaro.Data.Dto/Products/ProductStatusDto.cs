/*
 * A status with an integer id and a name that defaults to empty.
 */
namespace Galtaro.Data.Dto.Products;

public class ProductStatusDto : IHasIntId
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
