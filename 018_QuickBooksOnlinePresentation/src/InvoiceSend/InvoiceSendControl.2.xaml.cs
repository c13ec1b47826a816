using Microsoft.UI.Xaml.Controls;
using QuickBooksOnline.Presentation.Cleanup;
using QuickBooksOnline.Presentation.Shared;
using Galtaro.Data.Dto.Qbf;

namespace QuickBooksOnline.Presentation.InvoiceSend;

public sealed partial class InvoiceSendControl : UserControl, IQboSectionGrids
{
}
