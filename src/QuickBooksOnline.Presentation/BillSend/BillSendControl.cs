using Microsoft.UI.Xaml.Controls;

namespace QuickBooksOnline.Presentation.BillSend;

public sealed partial class BillSendControl : UserControl
{
}
