using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Reports;

public sealed partial class ReportManagementControl : global::Microsoft.UI.Xaml.Controls.UserControl
{
}
