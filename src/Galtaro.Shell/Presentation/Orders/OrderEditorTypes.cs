namespace Galtaro.Shell.Presentation.Orders;

/// <summary>Which way a product added to an order moves: out to the customer or in from them (an exchange).</summary>
public enum OrderAddDirection
{
    Outgoing,
    Incoming,
}

/// <summary>The order header field a header edit starts on (the dialog focuses it when it opens).</summary>
public enum OrderHeaderField
{
    OrderType,
    OrderDate,
    InstallDate,
    Terms,
    AccountingClass,
    Category,
    Inventory,
    TaxCode,
    Notes,
    Memo,
}
