using Microsoft.UI;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Uno.Extensions;
using Uno.Extensions.Navigation;
using Windows.UI;

namespace Galtaro.Shell.Presentation.Opportunities;

public sealed partial class OpportunityEditorDialog : ContentDialog
{
}
