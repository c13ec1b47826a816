namespace Galtaro.Data.Dto.Products;

/// <summary>
/// What a product merge does with stock.
/// </summary>
public enum ProductMergeStockMode
{
    Keep,
    Combine,
}
