/*
 * QuickBooks Desktop list kinds and record kinds. Both start at 1, so a default zero matches no
 * member.
 */
namespace Galtaro.Data.Dto.Accounting;

public enum QuickBooksDesktopListKindEnum : byte
{
    Customer = 1,
    Vendor = 2,
    Item = 3,
    TaxCode = 4,
}

public enum QuickBooksDesktopRecordKindEnum : byte
{
    Invoice = 1,
    Bill = 2,
    Payment = 3,
    PaymentApply = 4,
}
