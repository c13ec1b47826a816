using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.InventoryPhysical;

public sealed partial class InventoryPhysicalControl : UserControl
{
}
