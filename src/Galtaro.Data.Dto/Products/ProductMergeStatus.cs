namespace Galtaro.Data.Dto.Products;

/// <summary>
/// State of a product merge.
/// </summary>
public enum ProductMergeStatus
{
    Merged,
    Done,
    Undone,
}
