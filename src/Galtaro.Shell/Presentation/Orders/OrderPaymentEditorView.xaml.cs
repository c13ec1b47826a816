/*
 * Identifies one of five payment cells, or None for no cell.
 */
namespace Galtaro.Shell.Presentation.Orders;

/// <summary>One payment cell.</summary>
public enum OrderPaymentEditField
{
    None,
    Date,
    Method,
    Category,
    Amount,
    CheckNumber
}
