/*
 * Holds the values for one order document: the seven positional parameters must be given at
 * construction, while the totals, address parts and items are optional init-only properties set
 * through an initializer or `with`. Unset decimals read as zero and unset strings as null.
 */
using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.ESignature;

public record OrderDocumentFields(
    int OrderNumber,
    decimal OrderTotal,
    DateOnly OrderDate,
    string EntityName,
    string RecipientName,
    string RecipientEmail,
    DateOnly Today)
{
    public decimal SubTotal { get; init; }
    public decimal TaxableTotal { get; init; }
    public decimal TaxRate { get; init; }
    public decimal TaxTotal { get; init; }
    public decimal AmountPaid { get; init; }
    public decimal BalanceDue { get; init; }
    public string CustomerAddress { get; init; }
    public string CustomerAddress2 { get; init; }
    public string CustomerCity { get; init; }
    public string CustomerState { get; init; }
    public string CustomerPostalCode { get; init; }
    public string CustomerPhones { get; init; }
    public string ShipToName { get; init; }
    public string ShipToAddress { get; init; }
    public string ShipToAddress2 { get; init; }
    public string ShipToCity { get; init; }
    public string ShipToState { get; init; }
    public string ShipToPostalCode { get; init; }
    /// <summary>
    /// Defaults to an empty array, so an unset list reads as zero items rather than null.
    /// </summary>
    public IReadOnlyList<OrderDocumentItem> Items { get; init; } = Array.Empty<OrderDocumentItem>();
}
