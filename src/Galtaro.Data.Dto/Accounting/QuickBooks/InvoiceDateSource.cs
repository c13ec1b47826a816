namespace Galtaro.Data.Dto.Accounting.QuickBooks;

/// <summary>
/// Which date each customer of a holding company sends invoices dated on. A per company choice, since one holding runs several customers
/// that report by different dates.
/// </summary>
public enum InvoiceDateSource
{
    /// <summary>The date the order was placed.</summary>
    OrderDate = 1,

    /// <summary>The date the order posted, so a retro closed month lands in the month it is reported against.</summary>
    DatePosted = 2,

    /// <summary>The install date, for a customer that recognises revenue only once the work is on site.</summary>
    InstallDate = 3
}

/// <summary>Conversions for the setting value, which is stored as an int on the associate setting.</summary>
public static class InvoiceDateSourceExtensions
{
    /// <summary>The invoice date source for a setting value; an unrecognised value falls back to the order date, the default.</summary>
    public static InvoiceDateSource FromSetting(int settingValue) => settingValue switch
    {
        (int)InvoiceDateSource.DatePosted => InvoiceDateSource.DatePosted,
        (int)InvoiceDateSource.InstallDate => InvoiceDateSource.InstallDate,
        _ => InvoiceDateSource.OrderDate
    };
}
