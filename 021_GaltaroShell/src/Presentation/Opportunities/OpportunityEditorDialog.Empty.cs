using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Opportunities;

public sealed partial class OpportunityEditorDialog : ContentDialog
{
}
