using Microsoft.UI.Xaml.Controls;

namespace QuickBooksOnline.Presentation.Shared;

public sealed partial class QboItemsResolveControl : UserControl
{
}
