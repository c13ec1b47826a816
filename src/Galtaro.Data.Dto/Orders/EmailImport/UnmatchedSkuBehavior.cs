namespace Galtaro.Data.Dto.Orders.EmailImport;

/// <summary>
/// What an e-mail order import does with an SKU that matches no product.
/// </summary>
public enum UnmatchedSkuBehavior
{
}
