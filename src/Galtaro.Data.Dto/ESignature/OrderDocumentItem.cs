/*
 * Immutable record holding one order line: product, description, quantity, price and line total.
 */
namespace Galtaro.Data.Dto.ESignature;

/// <summary>
/// LineTotal is stored as supplied, not computed from Quantity and Price.
/// </summary>
public record OrderDocumentItem(string Product, string Description, decimal Quantity, decimal Price, decimal LineTotal);
