using Windows.ApplicationModel.DataTransfer;
using Windows.Storage.Pickers;
using Galtaro.Data.Dto.Import;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.UI;
using Galtaro.Shell.Services.CustomControl;

using Table = Galtaro.Data.Dto.Table;

namespace Galtaro.Shell.Presentation.Import;

/// <summary>
/// Interactive import: pick an area and a definition, load the source file
/// (browse, paste or drop), map its columns, review the rows and run the
/// import; earlier batches are listed in the history.
/// </summary>
public sealed partial class ImportControl : UserControl, IClosableControl
{
    private void ReviewMoreButton_Click(object sender, RoutedEventArgs e)
    {
    }

    private void ErrorsButton_Click(object sender, RoutedEventArgs e)
    {
    }
}
