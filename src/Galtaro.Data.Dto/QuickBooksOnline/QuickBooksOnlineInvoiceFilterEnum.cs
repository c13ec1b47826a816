namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Which send candidates are listed.
/// </summary>
public enum QuickBooksOnlineInvoiceFilterEnum
{
    Ready,
    Draft,
    OnlyNonSent,
    Qbo,
}
