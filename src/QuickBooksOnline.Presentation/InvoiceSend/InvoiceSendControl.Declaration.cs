using Microsoft.UI.Xaml.Controls;
using QuickBooksOnline.Presentation.Shared;

namespace QuickBooksOnline.Presentation.InvoiceSend
{
    /// <summary>
    /// The Invoices tab wizard: a customer-match step and a product step, reusing the shared
    /// <see cref="QboCustomersResolveControl"/> and <see cref="QboItemsResolveControl"/>, plus a tax-code panel.
    /// </summary>
    public sealed partial class InvoiceSendControl : UserControl, IQboSectionGrids
    {
    }
}
