using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Ai;

/// <summary>
/// Xander's mascot icon: the two dots are tied to the site accent.
/// Monochrome otherwise.
/// </summary>
public sealed partial class XanderIcon : UserControl
{
    /// <summary>
    /// The dot colors come from theme resources in the markup, so they follow the accent with no
    /// code here.
    /// </summary>
    public XanderIcon() => InitializeComponent();
}
