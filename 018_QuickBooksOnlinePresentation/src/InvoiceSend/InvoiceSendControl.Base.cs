using Microsoft.UI.Xaml.Controls;
using QuickBooksOnline.Presentation.Cleanup;
using QuickBooksOnline.Presentation.Shared;

namespace QuickBooksOnline.Presentation.InvoiceSend;

public sealed partial class InvoiceSendControl : UserControl, IQboSectionGrids
{
}
