namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Verdict for one linked invoice.
/// </summary>
public enum QboInvoiceLinkVerdict
{
    NotAnInvoice,
}
